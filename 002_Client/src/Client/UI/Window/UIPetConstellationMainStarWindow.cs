/*
 * Shows the main-star upgrade screen for one pet career. Open stores the career, fetches its
 * constellation info and redraws the two level cards and the bottom bar from that career's
 * template. While the window is shown, bag changes redraw at once, but the upgrade reply only sets
 * a flag. Tick has to be called every frame: it counts the result pause that an upgrade click
 * starts, then lets the result window open and runs any redraw that was put off. Exit clicks are
 * ignored while the pause runs.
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
    /// <summary>
    /// Window of one pet career's main star: the current and the next level card, the material
    /// grid with the upgrade button, and the top bar. Built like the vice-star window.
    /// </summary>
    public class UIPetConstellationMainStarWindow : UIWindow<UIPetConstellationMainStarWindow, UIPetConstellationMainStarController>
    {
        public UIEventRegister Register = new UIEventRegister();
        public HostPlayerInfo hostPlayerInfo;
        public HostPlayerPetsInfo hostPlayerPetsInfo;
        public UIPetLocaleConfig LocaleConfig;
        private PlayerBag _playerBag;

        private PetCareerEnum _mainStarPetCareer;
        private ConstellationInfo _constellationInfo;
        private MainStarLevelStat _currMainStarLevelStat;
        private MainStarLevelStat _nextMainStarLevelStat;

        // Index 0 is the current level card, 1 the next one.
        private UIConstellationMainStar[] _uiConstellationMainStars = new UIConstellationMainStar[2];
        private UIConstellationMainStarBottom _uiConstellationBottom;
        private UIConstellationMainStarTop _uiTop;
        private UIPetsDetailLuaTips _petLuaTips;

        // A reply only sets _refresh; the redraw waits for the result pause to end.
        private Boolean _refresh = false;
        /// <summary>
        /// Set on every frame inside the pause, so the call that lets the result window open runs
        /// once, on the first frame after the pause ends.
        /// </summary>
        private Boolean _resultCounterEnding = false;
        /// <summary>
        /// Counts up by the deltaTime passed to Tick; the pause is over once the count passes 0.5.
        /// </summary>
        private Counter _resultCounter = new Counter(0.5f);

        public PetCareerEnum MainStarPetCareer { get { return _mainStarPetCareer; } }
        public Boolean ResultCounterIsNotExceed { get { return _resultCounter.IsNotExceed(); } }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();
            _playerBag = BagManager.Instance.GetPlayerBag();

            _uiConstellationMainStars[0] = new UIConstellationMainStar(0, _transform.DeepFindEx("MainStar1"), this);
            _uiConstellationMainStars[1] = new UIConstellationMainStar(1, _transform.DeepFindEx("MainStar2"), this);
            _uiConstellationBottom = new UIConstellationMainStarBottom(_transform.DeepFindEx("Bottom"), this);
            _uiTop = new UIConstellationMainStarTop(this);
            _petLuaTips = new UIPetsDetailLuaTips(_transform);
        }

        protected override void _DisposeImpl()
        {
            _uiConstellationBottom.OnDispose();
            _petLuaTips.Dispose();
            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            // Subscribed on show and removed in _OnHideImpl with the same method groups, so a
            // hidden window gets no redraw calls; add and remove any new handler as a pair.
            hostPlayerPetsInfo.OnPetUpBlessRe += _HandleOnRefresh;
            _playerBag.OnItemChanged += _HandleOnItemChanged;
            _playerBag.OnItemRemoved += _HandleOnItemRemoved;

            // Puts the counter at its end, so a newly shown window starts with no pause; the
            // counter is created at zero and would otherwise block exit on first show.
            _resultCounter.Exceed();
            _uiTop.AttachTopDisplay();
            _petLuaTips.Show();
            _uiConstellationBottom.OnShow();
            UIPetConstellationLua.SwitchUIPetConstellationMainStarResult(true);
        }

        protected override void _OnHideImpl()
        {
            UIPetConstellationLua.SwitchUIPetConstellationMainStarResult(false);

            _uiConstellationBottom.OnHide();
            _uiTop.DetachTopDisplay();
            _petLuaTips.Hide();

            hostPlayerPetsInfo.OnPetUpBlessRe -= _HandleOnRefresh;
            _playerBag.OnItemChanged -= _HandleOnItemChanged;
            _playerBag.OnItemRemoved -= _HandleOnItemRemoved;

            base._OnHideImpl();
        }

        /// <summary>
        /// When the result pause ends, lets the result window open; a pending redraw runs once on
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
                    UIPetConstellationLua.CouldOpenUpgradeMainStarResult();
                }
                if (_refresh)
                {
                    _Refresh();
                    _refresh = false;
                }
            }
        }

        public void Open(PetCareerEnum mainStarPetCareer)
        {
            _mainStarPetCareer = mainStarPetCareer;
            _constellationInfo = hostPlayerPetsInfo.GetConstellationInfo(_mainStarPetCareer);
            // Open must run before any redraw or bag event, because _SetMainStarLevelStat reads
            // _constellationInfo.
            _Refresh();
        }

        public void CloseWindow()
        {
            _OnClickButtonExit(null);
        }

        /// <summary>
        /// Index 0 gives the current level stat and 1 the next, null at the last configured level.
        /// </summary>
        public MainStarLevelStat GetMainStarLevelStat(Int32 index = 0)
        {
            switch (index)
            {
                case 0: return _currMainStarLevelStat;
                case 1: return _nextMainStarLevelStat;
                // Any index other than 0 or 1 also gives null.
                default: return null;
            }
        }

        private void _Refresh()
        {
            _SetMainStarLevelStat();

            _uiConstellationMainStars[0].Refresh();
            // With no next level the second card is hidden instead of refreshed; the first card is
            // always refreshed.
            if (_nextMainStarLevelStat != null)
            {
                _uiConstellationMainStars[1].Refresh();
            }
            else
            {
                _uiConstellationMainStars[1].SetActive(false);
            }
            _uiConstellationBottom.Refresh();
        }

        private void _SetMainStarLevelStat()
        {
            PetConstellationMainStarTemplate template = MetadataManager.Instance.GetTemplate<PetConstellationMainStarTemplate>((Int32)_mainStarPetCareer);
            if (template == null)
            {
                Console.Error.WriteLine("没有找到该职业 ＝》" + _mainStarPetCareer);
                return;
            }
            var stats = template.main_star_level_stats;
            var level = _constellationInfo.GetMainStarLevel();
            // With 5 stats and level 3, current is stats[3] and next is stats[4]. At level 4,
            // current is stats[4] and next is null. At level 5 or above, current keeps its old
            // value and next is null.
            if (stats.Count > level)
            {
                _currMainStarLevelStat = stats[level];
            }
            _nextMainStarLevelStat = stats.Count > level + 1 ? stats[level + 1] : null;
        }

        private void _HandleOnRefresh(HostPlayerPetsInfo arg1, IBean arg2)
        {
            _refresh = true;
        }

        private void _HandleOnItemChanged(PlayerBag playerBag, StockItem stockItem)
        {
            // Bag changes redraw at once, even during the result pause, unlike the upgrade reply.
            _Refresh();
        }

        private void _HandleOnItemRemoved(PlayerBag playerBag, StockItem stockItem)
        {
            _Refresh();
        }

        public void _OnClickItemTips(Int32 itemId)
        {
            // The tips show a stack of one of the clicked item, not the count held in the bag.
            var stockItem = StockItem.Create(itemId);
            stockItem.SetCount(1);
            _petLuaTips.ShowCenterTips(stockItem, TipsButtonType.None);
        }

        /// <summary>
        /// Sends the upgrade, plays the cards' effect and starts the result pause at once.
        /// </summary>
        public void _OnClickButtonUpgradeMainStar()
        {
            PlayerPetsInfoManager.Instance.RequestPetUpBless(_mainStarPetCareer);
            // The effect is switched on for both cards, including a second card that is hidden at
            // the last level.
            _uiConstellationMainStars.ForEachEx((mainstar) =>
            {
                mainstar._SetGfxUpdateActive(true);
            });
            // Restarts the pause from zero. Tick counts it up over the next frames, and exit
            // clicks are dropped until it passes 0.5.
            _resultCounter.Reset();
        }

        private void _OnClickButtonExit(GameObject gameobject)
        {
            // An exit click during the pause is dropped, not queued; CloseWindow is ignored the
            // same way.
            if (ResultCounterIsNotExceed) return;
            UIPetConstellationLua.SwitchUIPetConstellationMainStar(false, PetCareerEnum.None);
        }
    }
}
