/*
 * Shows the outcome of a vice-star upgrade answered by the server. The window listens to the host
 * pet info's OnPetUpSpiritRe event and keeps only responses whose ret is 1. Nothing is drawn until
 * CouldOpen has also been called; then the next Tick runs _Refresh once and clears both
 * conditions. _Refresh copies career, position, level and crit flag from the response and looks up
 * the main-star level stat plus the old and new vice-star level stats in metadata templates. It
 * then toggles the critical title and has two UIConstellationViceStarResult panels redraw. Panel 0
 * shows the old level and panel 1 shows the new one.
 */
using LanraRel;
using LanraRel.Bean;
using Lua;
using Metadata;
using System;
using System.Collections.Generic;
using System.Linq;
using Unique;
using UnityEngine;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
    /// <summary>
    /// One of the two result panels. It holds no stat data of its own and pulls it from the owning
    /// window by its index: 0 for the level before the upgrade, 1 for the level after.
    /// </summary>
    public class UIConstellationViceStarResult
    {
        private Transform _gfxViceStar;

        private UISprite _spriteViceStar;
        private UILabel _labelMainStarLevel;
        private UILabel _labelPlayerStats;
        private UILabel _labelPetStats;

        private int _index;
        private Transform _transformTop;
        private UIPetConstellationViceStarResultWindow _window;
        private ConstellationInfo _constellationInfo;

        public UIConstellationViceStarResult(int index, Transform transformTop, UIPetConstellationViceStarResultWindow window)
        {
            _index = index;
            _window = window;
            _transformTop = transformTop;

            // Widgets are searched under this panel's own transform, so both panels can use
            // identical child names.
            Transform transformTop1 = _transformTop.DeepFindEx("Vice_Star/Star_Grid");
            _spriteViceStar = UITools.InitSprite("Star_Grid", transformTop1);
            _labelMainStarLevel = UITools.InitLabel("Level_Image/Level_Num_Text", transformTop1);

            Transform transformTips1 = _transformTop.DeepFindEx("Tips_Top");
            _labelPlayerStats = UITools.InitLabel("Property_Text", transformTips1);

            Transform transformTips2 = _transformTop.DeepFindEx("Tips_Bottom");
            _labelPetStats = UITools.InitLabel("Property_Text", transformTips2);
        }

        public void Refresh()
        {
            _Refresh();
        }

        public void _Refresh()
        {
            // Reads the state that the window's _Refresh has just set, so this must run after
            // those assignments.
            PetCareerEnum petCareer = _window.MainStarPetCareer;

            MainStarLevelStat mainStarLevelStat = _window.GetMainStarLevelStat();
            ViceStarLevelStat viceStarLevelStat = _window.GetViceStarLevelStat(_index);
            // A stat is null when its template or level entry was not found. The panel then
            // returns early and keeps its previous text.
            if (mainStarLevelStat == null || viceStarLevelStat == null)
            {
                return;
            }

            _SetSpriteViceStar(petCareer);
            _SetLabelViceStarLevel(viceStarLevelStat);
            // Each label combines the main-star base stats with the per-level multipliers of this
            // panel's vice-star level.
            _SetLabelStats(_labelPlayerStats, mainStarLevelStat.player_stats, viceStarLevelStat.player_stats_multi);
            _SetLabelStats(_labelPetStats, mainStarLevelStat.pet_stats, viceStarLevelStat.pet_stats_multi);
        }

        public void _SetGfxUpdateActive(bool active)
        {
            _gfxViceStar.SetActiveEx(false);
            if (active)
            {
                _gfxViceStar.SetActiveEx(active);
            }
        }

        private void _SetSpriteViceStar(PetCareerEnum petCareer)
        {
            string spriteName = UIPetUtility.GetPetCareerConstellationViceStarSpriteName(petCareer, true);
            ExtendedUISprite.SetSpriteNameEx(_spriteViceStar, spriteName);
        }

        private void _SetLabelViceStarLevel(ViceStarLevelStat starLevelStat)
        {
            ExtendedUILabel.SetTextEx(_labelMainStarLevel, string.Format(_window.LocaleConfig.pet_constellation_vice_star_lvText, starLevelStat.vice_star_level));
        }

        private void _SetLabelStats(UILabel _labelStats, List<StatUp> statUps, List<float> statMultis)
        {
            // Panel 0, the old level, gets a different format string from panel 1.
            string extraFormat = (_index == 0 ? "{0}error.{1}%" : "{0}.{1}%");
            string statsText = UIPetUtility.GetStatMultiStrings(statUps, statMultis, extraFormat);
            ExtendedUILabel.SetTextEx(_labelStats, statsText);
        }
    }

    public class UIPetConstellationViceStarResultWindow : UIWindow<UIPetConstellationViceStarResultWindow, UIPetConstellationViceStarResultController>
    {
        /// <summary>
        /// _couldOpen and _bean are the two conditions Tick waits for. Clearing both after one
        /// refresh means each response is shown once.
        /// </summary>
        private bool _couldOpen;
        private PetUpSpiritRe _bean;
        private bool _critical;

        private PetCareerEnum _mainStarPetCareer;
        private int _viceStarPosition;
        private int _viceStarLevel;
        private Transform _transformCritical;

        private ConstellationInfo _constellationInfo;
        private MainStarLevelStat _mainStarLevelStat;
        /// <summary>
        /// These two fields are returned by GetViceStarLevelStat for index 0 and index 1. They are
        /// assigned only when a lookup succeeds, so a failed lookup leaves the value from an
        /// earlier refresh.
        /// </summary>
        private ViceStarLevelStat _lastViceStarLevelStat;
        private ViceStarLevelStat _currViceStarLevelStat;

        /// <summary>
        /// Fetched in _InitialiseImpl. The event subscription is made on this instance, and dispose
        /// unsubscribes from the same instance.
        /// </summary>
        public HostPlayerPetsInfo hostPlayerPetsInfo;
        public UIPetLocaleConfig LocaleConfig;
        private Transform _panel;
        private UIEventRegister _register;

        private UIConstellationViceStarResult[] _uiConstellationViceStarResults;

        public UIPetConstellationViceStarResultWindow()
        {

            _register = new UIEventRegister();
            // There are exactly two panels, matching the "Top1" and "Top2" children wired in
            // _InitialiseImpl.
            _uiConstellationViceStarResults = new UIConstellationViceStarResult[2];
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            LocaleConfig = MetadataManager.Instance.GetConfig<UIPetLocaleConfig>();

            _panel = _transform.DeepFindEx("Box/Base_Image");
            UISprite spriteButtonExit = UITools.InitSprite("Close_Image", _panel);
            _register.onClick(spriteButtonExit, _OnClickButtonExit);

            Transform transformTop = _transform.DeepFindEx("Top");
            Transform transformTop1 = transformTop.DeepFindEx("Top1");
            _uiConstellationViceStarResults[0] = new UIConstellationViceStarResult(0, transformTop1, this);

            Transform transformTop2 = transformTop.DeepFindEx("Top2");
            _uiConstellationViceStarResults[1] = new UIConstellationViceStarResult(1, transformTop2, this);

            _transformCritical = transformTop.DeepFindEx("Title_Specialevent_Sprite");

            // The subscription lives from initialisation until _DisposeImpl removes it, so
            // responses are captured even while the panel is hidden.
            hostPlayerPetsInfo.OnPetUpSpiritRe += _HandleOnPetUpSpiritRe;
        }

        protected override void _DisposeImpl()
        {
            hostPlayerPetsInfo.OnPetUpSpiritRe -= _HandleOnPetUpSpiritRe;

            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            // The panel starts hidden on each show and becomes visible only at the end of
            // _Refresh.
            _panel.SetActiveEx(false);
        }

        protected override void _OnHideImpl()
        {
            _panel.SetActiveEx(false);

            base._OnHideImpl();
        }

        public void Tick(float deltaTime)
        {
            // The order of arrival does not matter. For example, if a response is stored first and
            // CouldOpen comes later, the first Tick after that redraws; if CouldOpen comes first,
            // the redraw waits for the response.
            if (_couldOpen && _bean!= null)
            {
                _Refresh();

                _couldOpen = false;
                _bean = null;
            }
        }

        public void CouldOpen()
        {
            _couldOpen = true;
        }

        public PetCareerEnum MainStarPetCareer
        {
            get
            {
                return _mainStarPetCareer;
            }
        }

        public bool Critical
        {
            get
            {
                return _critical;
            }
        }

        public MainStarLevelStat GetMainStarLevelStat()
        {
            return _mainStarLevelStat;
        }

        /// <summary>
        /// Any index other than 0 or 1 yields null, and the panel then skips its refresh.
        /// </summary>
        public ViceStarLevelStat GetViceStarLevelStat(int index = 0)
        {
            if (index == 0)
            {
                return _lastViceStarLevelStat;
            }
            else if (index == 1)
            {
                return _currViceStarLevelStat;
            }

            return null;
        }

        private void _Refresh()
        {
            _mainStarPetCareer =(PetCareerEnum)_bean.petCareer;
            _viceStarPosition = _bean.spiritType;
            _viceStarLevel = _bean.spiritLevel;
            _critical = _bean.crit;

            // The order matters. The vice-star lookup uses the _viceStarPosition set just above,
            // and the panels read the stats and crit flag only after all of them are set.
            _SetMainStarLevelStat();
            _SetViceStarLevelStat();
            _SetLevelUpCritical();

            _uiConstellationViceStarResults.ForEachEx(item=>
            {
                item.Refresh();
            });

            _panel.SetActiveEx(true);
        }

        private void _SetMainStarLevelStat()
        {
            PetConstellationMainStarTemplate petConstellationMainStarTemplate = MetadataManager.Instance.GetTemplate<PetConstellationMainStarTemplate>((int)_mainStarPetCareer);
            if (petConstellationMainStarTemplate == null)
            {
                Console.Error.WriteLine("Template of PetConstellationMainStar is null. PetCareer:" + _mainStarPetCareer);
                return;
            }

            List<MainStarLevelStat> mainStarLevelStats = petConstellationMainStarTemplate.main_star_level_stats;
            _constellationInfo = hostPlayerPetsInfo.GetConstellationInfo(_mainStarPetCareer);

            // The main-star level is used directly as a list index: level 3 picks entry 3, the
            // fourth. When the list is shorter, the earlier stat stays.
            int mainStarLevel = _constellationInfo.GetMainStarLevel();
            if (mainStarLevelStats.Count > mainStarLevel)
            {
                _mainStarLevelStat = mainStarLevelStats[mainStarLevel];
            }
        }

        private void _SetViceStarLevelStat()
        {
            List<ViceStarLevelStat> viceStarLevelStats = _GetViceStarLevelStats(_mainStarPetCareer);
            if (viceStarLevelStats != null)
            {
                // Both levels index the same position's list. For example, oldSpiritLevel 2 and
                // spiritLevel 3 select entries 2 and 3 for panels 0 and 1.
                int index = _bean.spiritLevel;
                if (viceStarLevelStats.Count > index)
                {
                    _currViceStarLevelStat = viceStarLevelStats[index];
                }

                index = _bean.oldSpiritLevel;
                if (viceStarLevelStats.Count > index)
                {
                    _lastViceStarLevelStat = viceStarLevelStats[index];
                }
            }
        }

        private List<ViceStarLevelStat> _GetViceStarLevelStats(PetCareerEnum _mainStarPetCareer)
        {
            PetConstellationViceStarTemplate petConstellationViceStarTemplate = MetadataManager.Instance.GetTemplate<PetConstellationViceStarTemplate>((int)_mainStarPetCareer);
            if (petConstellationViceStarTemplate == null)
            {
                Console.Error.WriteLine("Template of PetConstellationViceStar is null. PetCareer:" + _mainStarPetCareer);
                return null;
            }

            List<ViceStarPosition> viceStarPositions = petConstellationViceStarTemplate.vice_star_positions;
            // A position at or past the end of the list is logged and yields null, which leaves
            // both vice-star stats unchanged.
            if (_viceStarPosition >= viceStarPositions.Count)
            {
                Console.Error.WriteLine("_viceStarPosition is great than the number of viceStarPositions. _viceStarPosition" + _viceStarPosition);
                return null;
            }

            ViceStarPosition viceStarPosition = viceStarPositions[_viceStarPosition];
            if (viceStarPosition == null)
            {
                return null;
            }

            return viceStarPosition.vice_star_level_stats;
        }

        private void _SetLevelUpCritical()
        {
            // The critical title is toggled only if it was found during initialisation. It is
            // shown when the response's crit flag is true.
            if (_transformCritical != null)
            {
                _transformCritical.SetActiveEx(Critical);
            }
        }

        private void _HandleOnPetUpSpiritRe(HostPlayerPetsInfo obj, IBean arg)
        {
            // Only ret 1 replaces the pending response. Any other ret leaves a previously stored
            // response in place.
            PetUpSpiritRe bean = arg as PetUpSpiritRe;
            if (bean.ret == 1)
            {
                _bean = bean;
            }
        }

        private void _OnClickButtonExit(GameObject go)
        {
            // Hides only the panel. The window itself stays shown, ready for the next response.
            _panel.SetActiveEx(false);
        }
    }
}
