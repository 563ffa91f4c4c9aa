/*
 * Drives the vice-star upgrade screen for one pet career's constellation. Open picks the career
 * and vice-star position, then renders. _Refresh resolves the main-star stat and the current and
 * next vice-star stats, sets the career sprite, label and description, then shows the normal
 * layout (@status1) or the maxed layout (@status2). While shown, server upgrade and bless replies
 * only set a flag, so the redraw waits in Tick until the result pause ends; bag changes redraw at
 * once. Exchange mode, toggled through a static event, hides the panel.
 */
using System;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.Stock;
using Client.UI.Controller;
using LanraRel;
using Metadata;

namespace Client.UI.Window
{
    public class UIPetConstellationViceStarWindow : UIWindow<UIPetConstellationViceStarWindow, UIPetConstellationViceStarController>
    {
        public UIEventRegister Register = new UIEventRegister();
        public HostPlayerInfo hostPlayerInfo;
        public HostPlayerPetsInfo hostPlayerPetsInfo;
        public ClientConfig clientConfig;
        public UIPetLocaleConfig LocaleConfig;
        private PlayerBag _playerBag;

        private PetCareerEnum _mainStarPetCareer;
        /// <summary>
        /// -1 means no position chosen yet. Negative values fail the range check in
        /// _SetViceStarLevelStat.
        /// </summary>
        private Int32 _viceStarPosition = -1;
        private ConstellationInfo _constellationInfo;
        private MainStarLevelStat _currMainStarLevelStat;
        private ViceStarLevelStat _currViceStarLevelStat;
        private ViceStarLevelStat _nextViceStarLevelStat;
        private Boolean _isViceStarStateLevelMax = false;
        private Transform _transformPanel;
        private UISprite _spritePetCareer;
        private UILabel _labelPetCareer;
        private UILabel _labelPetCareerDescription;

        // 状态1
        private Transform _status1;

        // 上半部5颗星
        private UIConstellationViceStarTop _uiTop;
        private UIPetsDetailLuaTips _petLuaTips;

        // 下半部残星
        private UIConstellationViceStar[] _uiConstellationViceStars = new UIConstellationViceStar[2];
        private UIConstellationViceStarBottom _uiConstellationBottom;

        // 状态2 满星
        private Transform _status2;
        private UIConstellationViceStar _uiConstellationViceStarMax;
        private UIConstellationViceStarBottom2 _uiConstellationBottom2;

        // update
        private Boolean _refresh = false;

        // 升级结果停留时间 表现
        private Boolean _resultCounterEnding = false;
        /// <summary>
        /// Exceed is called on show and Reset on each upgrade click. While IsNotExceed holds, Tick
        /// advances the counter by deltaTime and exit clicks are ignored.
        /// </summary>
        private Counter _resultCounter = new Counter(0.5f);

        // 重置 兑换
        private Boolean _exchangeMode;

        public PetCareerEnum MainStarPetCareer { get { return _mainStarPetCareer; } }
        public Int32 ViceStarPosition { get { return _viceStarPosition; } }
        public Boolean ResultCounterIsNotExceed { get { return _resultCounter.IsNotExceed(); } }
        public Boolean ExchangeMode { get { return _exchangeMode; } }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            _transformPanel = _transform.DeepFindEx("@Panel");

            hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            clientConfig = MetadataManager.Instance.GetConfig<ClientConfig>();
            LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
            _playerBag = BagManager.Instance.GetPlayerBag();

            var transformPetCareer = _transform.DeepFindEx("@top/@PetCareer");
            _labelPetCareerDescription = UITools.InitLabel("@label_mainstar_describe", transformPetCareer, true);

            var transformPetCareerPair = transformPetCareer.DeepFindEx("@PetCareerPair");
            _spritePetCareer = UITools.InitSprite("@sprite_pet_career", transformPetCareerPair, true);
            _labelPetCareer = UITools.InitLabel("@label_pet_career", transformPetCareerPair, true);

            _status1 = transformPetCareer.DeepFindEx("@status1");
            var transformViceStar1 = _status1.DeepFindEx("@ViceStar1");
            _uiConstellationViceStars[0] = new UIConstellationViceStar(0, transformViceStar1, this);
            var transformViceStar2 = _status1.DeepFindEx("@ViceStar2");
            _uiConstellationViceStars[1] = new UIConstellationViceStar(1, transformViceStar2, this);
            var transformBottom = _status1.DeepFindEx("@Bottom");
            _uiConstellationBottom = new UIConstellationViceStarBottom(transformBottom, this);

            _status2 = transformPetCareer.DeepFindEx("@status2");
            var transformViceStartMax = _status2.DeepFindEx("@ViceStar");
            _uiConstellationViceStarMax = new UIConstellationViceStar(0, transformViceStartMax, this);
            var transformBottom2 = _status2.DeepFindEx("@Bottom");
            _uiConstellationBottom2 = new UIConstellationViceStarBottom2(transformBottom2, this);

            _uiTop = new UIConstellationViceStarTop(this);

            _petLuaTips = new UIPetsDetailLuaTips(_transform);
        }

        protected override void _DisposeImpl()
        {
            _petLuaTips.Dispose();
            base._DisposeImpl();
        }

        /// <summary>
        /// Every subscription added here is removed one for one in _OnHideImpl, so a hidden window
        /// receives no events. Any new handler needs a matching removal there.
        /// </summary>
        protected override void _OnShowImpl()
        {
            base._OnShowImpl();
            
            UIPetConstellationCS.OnSetExchangeMode += _SetExchangeMode;

            {
                hostPlayerPetsInfo.OnPetActiveBlessRe += _HandleOnRefresh;
                hostPlayerPetsInfo.OnPetUpSpiritRe += _HandleOnRefresh;
                hostPlayerPetsInfo.OnPetConstellationClearRe += _HandleOnClear;
                _playerBag.OnItemChanged += _HandleOnItemChanged;
                _playerBag.OnItemRemoved += _HandleOnItemRemoved;
            }
            // Starts the counter in its exceeded state so opening the window does not begin with a
            // pause. It is also why exit is not blocked at the start.
            _resultCounter.Exceed();
            _uiTop.AttachTopDisplay();
            _petLuaTips.Show();
            UIPetConstellationLua.SwitchUIPetConstellationViceStarResult(true);
        }

        protected override void _OnHideImpl()
        {
            // Teardown undoes _OnShowImpl in reverse before the base hide runs.
            UIPetConstellationLua.SwitchUIPetConstellationViceStarResult(false);

            _uiTop.DetachTopDisplay();
            _petLuaTips.Hide();
            UIPetConstellationCS.OnSetExchangeMode -= _SetExchangeMode;

            {
                hostPlayerPetsInfo.OnPetActiveBlessRe -= _HandleOnRefresh;
                hostPlayerPetsInfo.OnPetUpSpiritRe -= _HandleOnRefresh;
                hostPlayerPetsInfo.OnPetConstellationClearRe -= _HandleOnClear;
                _playerBag.OnItemChanged -= _HandleOnItemChanged;
                _playerBag.OnItemRemoved -= _HandleOnItemRemoved;
            }

            base._OnHideImpl();
        }

        /// <summary>
        /// Runs one deferred step when the pause ends. _resultCounterEnding makes sure the result
        /// popup fires only once per upgrade, not on every later frame; a pending refresh runs on
        /// the first frame outside the pause.
        /// </summary>
        public void Tick(Single deltaTime)
        {
            if (_resultCounter.IsNotExceed())
            {
                _resultCounter.Increase(deltaTime);
                _resultCounterEnding = true;
            }
            else
            {
                if (_resultCounterEnding)
                {
                    _resultCounterEnding = false;
                    UIPetConstellationLua.CouldOpenUpgradeViceStarResult();
                }
                if (_refresh)
                {
                    _Refresh();
                    _refresh = false;
                }
            }
        }

        /// <summary>
        /// The position is stored as given. An out-of-range value is only logged by
        /// _SetViceStarLevelStat, which leaves the previous stats in place.
        /// </summary>
        public void Open(PetCareerEnum mainStarPetCareer, Int32 viceStarPosition)
        {
            _mainStarPetCareer = mainStarPetCareer;
            _viceStarPosition = viceStarPosition;
            _constellationInfo = hostPlayerPetsInfo.GetConstellationInfo(_mainStarPetCareer);
            _Refresh();
        }

        // 兑换关闭整个界面
        public void CloseWindow()
        {
            _OnClickButtonExit(null);
        }

        public MainStarLevelStat GetCurrentMainStarLevelStat()
        {
            return _currMainStarLevelStat;
        }

        /// <summary>
        /// Index 0 is the current vice-star level stat and 1 the next one. The next stat is null at
        /// the last table entry, and any other index also returns null.
        /// </summary>
        public ViceStarLevelStat GetViceStarLevelStat(Int32 index = 0)
        {
            switch (index)
            {

                case 0: return _currViceStarLevelStat;
                case 1: return _nextViceStarLevelStat;
                default: return null;
            }
        }

        /// <summary>
        /// Only sets the flag; Tick does the redraw once the result pause is over, so replies
        /// arriving during the pause don't redraw yet.
        /// </summary>
        public void Refresh()
        {
            _refresh = true;
        }

        #region Main

        private void _SetExchangeMode(Boolean active)
        {
            _transformPanel.SetActiveEx(!active);
            _exchangeMode = active;
        }

        /// <summary>
        /// Stats are resolved first because _SetViceStarLevelStat also sets
        /// _isViceStarStateLevelMax, which _SetStarAndBottomStatus needs to pick a layout.
        /// </summary>
        private void _Refresh()
        {
            _SetMainStarLevelStat();
            _SetViceStarLevelStat();

            _SetSpritePetCareer();
            _SetLabelPetCareer();
            _SetLabelPetCareerDescription();

            _SetStarAndBottomStatus();
        }
        
        private void _SetStarAndBottomStatus()
        {
            if (!_isViceStarStateLevelMax)
            {
                foreach (var item in _uiConstellationViceStars)
                    item.Refresh();
                _uiConstellationBottom.Refresh();
                _status1.SetActiveEx(true);
                _status2.SetActiveEx(false);
                return;
            }
            _uiConstellationViceStarMax.Refresh();
            _status1.SetActiveEx(false);
            _status2.SetActiveEx(true);
        }

        /// <summary>
        /// The main-star level indexes the template's stats list directly. If the level is not
        /// below Count, the previously cached stat stays. For example, with 5 entries, level 4
        /// selects the last entry and level 5 keeps the old value.
        /// </summary>
        private void _SetMainStarLevelStat()
        {
            PetConstellationMainStarTemplate _template = MetadataManager.Instance.GetTemplate<PetConstellationMainStarTemplate>((Int32)_mainStarPetCareer);
            if (_template == null)
            {
                Console.Error.WriteLine("没有找到该职业 ＝》" + _mainStarPetCareer);
                return;
            }
            var mainstarlevel_stats_list = _template.main_star_level_stats;
            var mainstarlevel = _constellationInfo.GetMainStarLevel();
            if (mainstarlevel_stats_list.Count > mainstarlevel)
            {
                _currMainStarLevelStat = mainstarlevel_stats_list[mainstarlevel];
            }
        }

        private void _SetViceStarLevelStat()
        {
            PetConstellationViceStarTemplate _template = MetadataManager.Instance.GetTemplate<PetConstellationViceStarTemplate>((Int32)_mainStarPetCareer);
            if (_template == null)
            {
                Console.Error.WriteLine("没有找到该职业 ＝＝> " + _mainStarPetCareer);
                return;
            }
            if (_viceStarPosition >= _template.vice_star_positions.Count || _viceStarPosition < 0)
            {
                Console.Error.WriteLine("没有该残星的位置 ＝＝> " + _viceStarPosition);
                return;
            }
            var viceStarPosition = _template.vice_star_positions[_viceStarPosition];
            var viceStarLevel = _constellationInfo.GetViceStarLevel(_viceStarPosition);
            var vice_star_position_list = viceStarPosition.vice_star_level_stats;
            if (viceStarLevel >= vice_star_position_list.Count)
            {
                Console.Error.WriteLine("星星亮度超过范围了 => " + viceStarLevel);
                return;
            }

            _currViceStarLevelStat = vice_star_position_list[viceStarLevel];

            var nextViceStarLevel = viceStarLevel + 1;

            if (nextViceStarLevel >= vice_star_position_list.Count)
            {
                _nextViceStarLevelStat = null;
            }
            else
            {
                _nextViceStarLevelStat = vice_star_position_list[nextViceStarLevel];
            }

            var ViceStarLevelMax = PetConstellationHelper.ViceStarLevelMax;
            if (viceStarLevel < ViceStarLevelMax)
            {
                _isViceStarStateLevelMax = false;
            }
            else
            {
                _isViceStarStateLevelMax = true;
            }
        }

        private void _SetSpritePetCareer()
        {
            var _spriteName = UIPetUtility.GetPetCareerSpriteName(_mainStarPetCareer);
            _spritePetCareer.SetSpriteNameEx(_spriteName);
        }

        /// <summary>
        /// Uses the same career-to-title mapping as the exchange window. An unknown career clears
        /// the label, and the description below behaves the same way.
        /// </summary>
        private void _SetLabelPetCareer()
        {
            string _labelText = string.Empty;
            switch (_mainStarPetCareer)
            {
                case PetCareerEnum.Wild: _labelText = LocaleConfig.pet_constellation_vice_star_title1; break;
                case PetCareerEnum.Element: _labelText = LocaleConfig.pet_constellation_vice_star_title2; break;
                case PetCareerEnum.Survive: _labelText = LocaleConfig.pet_constellation_vice_star_title3; break;
                default: break;
            }
            _labelPetCareer.SetTextEx(_labelText);
        }

        private void _SetLabelPetCareerDescription()
        {
            string _description = string.Empty;
            switch (_mainStarPetCareer)
            {
                case PetCareerEnum.Wild: _description = LocaleConfig.pet_constellation_vice_star_description1; break;
                case PetCareerEnum.Element: _description = LocaleConfig.pet_constellation_vice_star_description2; break;
                case PetCareerEnum.Survive: _description = LocaleConfig.pet_constellation_vice_star_description3; break;
                default: break;
            }
            _labelPetCareerDescription.SetTextEx(_description);
        }

        #endregion

        #region Event

        /// <summary>
        /// Upgrade and bless replies go through the deferred Refresh, so the redraw waits for the
        /// result pause.
        /// </summary>
        private void _HandleOnRefresh(HostPlayerPetsInfo arg1, IBean arg2)
        {
            Refresh();
        }

        /// <summary>
        /// A constellation-clear reply switches off this vice-star screen rather than redrawing it.
        /// </summary>
        private void _HandleOnClear(HostPlayerPetsInfo arg1, IBean arg2)
        {
            UIPetConstellationLua.SwitchUIPetConstellationViceStar(false, PetCareerEnum.None, 0);
        }

        /// <summary>
        /// Bag changes redraw at once, without waiting for the result pause.
        /// </summary>
        private void _HandleOnItemChanged(PlayerBag playerBag, StockItem stockItem)
        {
            _Refresh();
        }

        private void _HandleOnItemRemoved(PlayerBag playerBag, StockItem stockItem)
        {
            _Refresh();
        }

        #endregion

        /// <summary>
        /// Builds a stock item with a count of one from the id, only to show centred tips with no
        /// action buttons.
        /// </summary>
        public void _OnClickItemTips(Int32 itemId)
        {
            var _stockItem = StockItem.Create(itemId);
            _stockItem.SetCount(1);
            _petLuaTips.ShowCenterTips(_stockItem, TipsButtonType.None);
        }

        /// <summary>
        /// Sends the upgrade request and turns on the update effect for both vice-star views.
        /// Resetting the counter starts the pause that holds back the result popup, any pending
        /// refresh and exit.
        /// </summary>
        public void _OnClickButtonUpgradeViceStar()
        {
            PlayerPetsInfoManager.Instance.RequestPetUpSpirit(_mainStarPetCareer, _viceStarPosition);
            _uiConstellationViceStars.ForEachEx((mainstar) =>
            {
                mainstar._SetGfxUpdateActive(true);
            });
            _resultCounter.Reset();
        }

        public void _OnClickButtonExchangeViceStar()
        {
        }

        /// <summary>
        /// Ignored while the result pause runs, so the screen cannot close before the result step.
        /// </summary>
        private void _OnClickButtonExit(GameObject gameobject)
        {
            if (ResultCounterIsNotExceed) return;
            UIPetConstellationLua.SwitchUIPetConstellationViceStar(false, PetCareerEnum.None, 0);
        }
    }
}
