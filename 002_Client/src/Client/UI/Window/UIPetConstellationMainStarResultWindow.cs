/*
 * Shows the result panel after a main star bless upgrade. The bless reply event stores a
 * successful reply, and Tick draws it only once CouldOpen has also been called, so the two may
 * arrive in either order; both are cleared after one draw. Drawing resolves the career, crit flag
 * and constellation info, picks the old and new level stats from the main star template, toggles
 * the crit image and refreshes the two result sub-views before revealing the panel. The sub-views
 * get this window and can read state back through its public fields and accessors.
 */
using Client.UI.Controller;
using LanraRel.Bean;
using Metadata;
using System;
using Unique;
using Unique.UIEngine;
using UnityEngine;

namespace Client.UI.Window
{
    public class UIPetConstellationMainStarResultWindow : UIWindow<UIPetConstellationMainStarResultWindow, UIPetConstellationMainStarResultController>
    {
        /// <summary>
        /// Set by CouldOpen and cleared by Tick after a draw; a draw needs both this flag and
        /// _bean.
        /// </summary>
        private bool _couldOpen = false;

        public HostPlayerPetsInfo hostPlayerPetsInfo;
        public Metadata.UIPetLocaleConfig LocaleConfig;
        private Transform _transformCritical;

        /// <summary>
        /// Latest successful bless reply waiting to be drawn; a newer reply overwrites it before
        /// Tick runs.
        /// </summary>
        private PetUpBlessRe _bean;

        private Transform _panel;
        private bool _critical;
        private PetCareerEnum _mainStarPetCareer;
        private ConstellationInfo _constellationInfo;

        private MainStarLevelStat _currMainStarLevelStat;
        private MainStarLevelStat _lastMainStarLevelStat;

        private UIEventRegister _register;

        private UIConstellationMainStarResult[] _uiConstellationMainStarResults;

        public UIPetConstellationMainStarResultWindow()
        {
            _register = new UIEventRegister();
            // Two sub-views, created with indexes 0 and 1 in _InitialiseImpl, the same values
            // GetMainStarLevelStat accepts.
            _uiConstellationMainStarResults = new UIConstellationMainStarResult[2];
        }

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            _panel = _transform.DeepFindEx("Panel");
            var spriteClose = UITools.InitSprite("SpriteClose", _panel);
            _register.onClick(spriteClose, _OnClickButtonExit);

            var transformSuccess = _transform.DeepFindEx("Success");
            var transformSuccess1 = transformSuccess.DeepFindEx("UIComponents");
            _uiConstellationMainStarResults[0] = new UIConstellationMainStarResult(0, transformSuccess1, this);

            var transformSuccess2 = transformSuccess.DeepFindEx("UIComponents2");
            _uiConstellationMainStarResults[1] = new UIConstellationMainStarResult(1, transformSuccess2, this);

            _transformCritical = transformSuccess.DeepFindEx("ImageCritical");

            hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            LocaleConfig = MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>();

            // Subscribed here and removed in _DisposeImpl, so the handler is attached only while
            // the window lives.
            hostPlayerPetsInfo.OnPetUpBlessRe += _HandleOnPetUpBlessRe;
        }

        protected override void _DisposeImpl()
        { 
            hostPlayerPetsInfo.OnPetUpBlessRe -= _HandleOnPetUpBlessRe;

            base._DisposeImpl();
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            // The panel starts hidden on every show and appears only after Tick has drawn a
            // pending reply.
            _panel.SetActiveEx(false);
        }

        protected override void _OnHideImpl()
        {
            _panel.SetActiveEx(false);

            base._OnHideImpl();
        }

        public void Tick(float deltaTime)
        {
            if (_couldOpen)
            {
                if (_bean != null)
                {
                    _Refresh();

                    _couldOpen = false;
                    _bean = null;
                }
            }
        }

        public void CouldOpen()
        {
            _couldOpen = true;
        }

        /// <summary>
        /// 0 returns the level stats from before the upgrade, 1 those after it, and any other index
        /// null; both keep values from an earlier draw when _SetMainStarLevelStat could not set
        /// them.
        /// </summary>
        public MainStarLevelStat GetMainStarLevelStat(int index = 0)
        {
            if (index == 0)
            {
                return _lastMainStarLevelStat;
            }
            else
            {
                if (index == 1)
                    return _currMainStarLevelStat;
            }
            return null;
        }

        public PetCareerEnum MainStarPetCareer { get { return _mainStarPetCareer; } }
        public bool Critical { get { return _critical; } }

        private void _Refresh()
        {
            _mainStarPetCareer = (PetCareerEnum)_bean.petCareer;
            _critical = _bean.crit;
            _constellationInfo = hostPlayerPetsInfo.GetConstellationInfo(_mainStarPetCareer);

            _SetMainStarLevelStat();

            _SetLevelUpCritical();

            _uiConstellationMainStarResults.ForEachEx((item) => {
                item.Refresh();
            });

            _panel.SetActiveEx(true);
        }

        private void _SetMainStarLevelStat()
        {
            var template = MetadataManager.Instance.GetTemplate<PetConstellationMainStarTemplate>((int)_mainStarPetCareer);
            if (template == null)
            {
                Console.Error.WriteLine("获取主星介绍信息数据失败，职业类型：" + _mainStarPetCareer);
                return;
            }

            var mainStarLevelStats = template.main_star_level_stats;
            var currLevelCount = mainStarLevelStats.Count;
            var currLevel = _bean.blessLevel;
            // Example: with a list of 5 entries and a bless level of 5 the current stat is left
            // unchanged, since only indexes 0 to 4 are read.
            if (currLevelCount > currLevel)
            {
                _currMainStarLevelStat = mainStarLevelStats[currLevel];
            }

            var lastLevel = _bean.oldBlessLevel;
            // The old level is also used directly as a list index, so an old level of 0 reads entry 0.
            if (lastLevel >= 0)
            {
                _lastMainStarLevelStat = mainStarLevelStats[lastLevel];
            }
        }

        private void _SetLevelUpCritical()
        {
            if (_transformCritical != null)
            {
                _transformCritical.SetActiveEx(Critical);
            }
        }

        private void _HandleOnPetUpBlessRe(HostPlayerPetsInfo obj, LanraRel.IBean arg)
        {
            var bean = arg as PetUpBlessRe;
            // Only replies with ret equal to 1 are kept; any other reply leaves the pending one
            // untouched.
            if (bean.ret == 1)
            {
                _bean = bean;
            }
        }

        private void _OnClickButtonExit(GameObject go)
        {
            // Closing only hides the panel; the window stays shown, and the next paired reply
            // reveals it again.
            _panel.SetActiveEx(false);
        }
    }
}
