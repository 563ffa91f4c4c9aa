/*
 * Hosts the pet constellation galaxy graph. Initialisation builds three galaxy sub-views plus top,
 * right-top and bottom panels from named children, and each one receives this window as its owner.
 * While the window is shown, it subscribes to host player level changes, pet constellation
 * responses, bag item changes and the exchange-mode event. Most of these handlers rerun a full
 * refresh of the galaxies and panels, and all of the subscriptions are removed again on hide.
 * Exchange mode darkens the galaxy list, shows the transfer tip, hides the side panels and
 * switches each galaxy's mode. A constellation clear response closes the window through the Lua
 * bridge.
 */
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stock;

namespace Client.UI.Window
{
    public class UIPetConstellationGraphWindow : UIWindow<UIPetConstellationGraphWindow, UIPetConstellationGraphController>
    {
        public HostPlayerInfo hostPlayerInfo;
        public HostPlayerPetsInfo hostPlayerPetsInfo;
        public Metadata.UIPetLocaleConfig LocaleConfig;
        public Metadata.RoleLocaleConfig RoleConfig;
        public Metadata.PetSystemConfig petSystemConfig;
        public UIEventRegister Register = new UIEventRegister();

        private PlayerBag _playerBag;
        /// <summary>
        /// There is one entry per galaxy, and the index handed to each UIConstellationGraph lines
        /// up with the Galaxy1..Galaxy3 children.
        /// </summary>
        private UIConstellationGraph[] _uiConstellations = new UIConstellationGraph[3];
        private UIConstellationGraphTop _uiTop;
        private UIConstellationGraphRightTop _uiRightTop;
        private UIConstellationGraphBottom _uiBottom;
        private Transform _transformBlackPanel;
        private Transform _transformTransferTip;
        /// <summary>
        /// This flag is written only by _HandleOnSetExchangeMode and is read through ExchangeMode.
        /// </summary>
        private bool _exchangeMode = false;

        protected override void _InitialiseImpl()
        {
            base._InitialiseImpl();

            hostPlayerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            hostPlayerPetsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            _playerBag = BagManager.Instance.GetPlayerBag();

            LocaleConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.UIPetLocaleConfig>(false);
            RoleConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.RoleLocaleConfig>(false);
            petSystemConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.PetSystemConfig>(false);

            Transform transformGalaxyList = _transform.DeepFindEx("GalaxyList");
            
            //黑幕
            _transformBlackPanel = transformGalaxyList.DeepFindEx("Mask");

            // Both bounds are 3; the Length check keeps the index inside the array if either bound
            // changes.
            for (int i = 0; i < 3 && i < _uiConstellations.Length; i++)
            {
                Transform galaxy = transformGalaxyList.DeepFindEx("Galaxy" + (i + 1).ToString());
                // Each galaxy receives its zero-based index, the transform named Galaxy(i+1) and
                // this window. For example, i = 0 is bound to Galaxy1.
                _uiConstellations[i] = new UIConstellationGraph(i, galaxy, this);
            }

            // Unlike the other panels, the top panel is built from the window alone, without a
            // transform argument.
            _uiTop = new UIConstellationGraphTop(this);
            _transformTransferTip = _transform.DeepFindEx("TransferTip");

            Transform top = _transform.DeepFindEx("Top");
            _uiRightTop = new UIConstellationGraphRightTop(top, this);

            Transform bottom = _transform.DeepFindEx("Bottom");
            _uiBottom = new UIConstellationGraphBottom(bottom, this);
        }

        protected override void _DisposeImpl()
        {
            base._DisposeImpl();

            // The panels and galaxies are disposed after the base class; they all exist here
            // because _InitialiseImpl created them.
            _uiRightTop.OnDispose();
            _uiBottom.OnDispose();

            _uiConstellations.ForEachEx(constellation => constellation.OnDispose());
        }

        protected override void _OnShowImpl()
        {
            base._OnShowImpl();

            // Sub-views are shown before any handler is bound and before the first refresh, so
            // both of those see views that are already shown.
            _uiTop.AttachTopDisplay();
            _uiRightTop.OnShow();
            _uiBottom.OnShow();

            _uiConstellations.ForEachEx(constellation => constellation.OnShow());

            //绑定事件
            UIPetConstellationCS.OnSetExchangeMode += _HandleOnSetExchangeMode;
            // Bless and spirit upgrade responses only refresh the views. Vice star activation and
            // exchange also show a hint, and a clear response closes the window.
            hostPlayerInfo.OnRoleLevelChanged += _HandleOnRoleLevelChanged;
            hostPlayerPetsInfo.OnPetActiveBlessRe += _HandleOnRefresh;
            hostPlayerPetsInfo.OnPetUpBlessRe += _HandleOnRefresh;
            hostPlayerPetsInfo.OnPetUpSpiritRe += _HandleOnRefresh;
            hostPlayerPetsInfo.OnPetActiveSpiritRe += _HandleOnViceStarActivated;
            hostPlayerPetsInfo.OnPetExchangeSpiritRe += _HandleOnViceStarExchanged;
            hostPlayerPetsInfo.OnPetConstellationClearRe += _HandleOnClear;

            _playerBag.OnItemChanged += _HandleOnItemChanged;
            _playerBag.OnItemRemoved += _HandleOnItemRemoved;

            // No handlers were bound while the window was hidden, so this refresh picks up any
            // changes made in the meantime.
            _Refresh();
        }

        protected override void _OnHideImpl()
        {
            // On hide, the sub-views are detached first and the base hide runs last, which is the
            // reverse of show, where the base ran first.
            _uiTop.DetachTopDisplay();
            _uiRightTop.OnHide();
            _uiBottom.OnHide();

            _uiConstellations.ForEachEx(constellation => constellation.OnHide());

            // Every handler added in _OnShowImpl is removed here. If the static OnSetExchangeMode
            // event kept its handler, it would keep a reference to this window and keep calling it
            // after hide.
            UIPetConstellationCS.OnSetExchangeMode -= _HandleOnSetExchangeMode;
            hostPlayerInfo.OnRoleLevelChanged -= _HandleOnRoleLevelChanged;
            hostPlayerPetsInfo.OnPetActiveBlessRe -= _HandleOnRefresh;
            hostPlayerPetsInfo.OnPetUpBlessRe -= _HandleOnRefresh;
            hostPlayerPetsInfo.OnPetUpSpiritRe -= _HandleOnRefresh;
            hostPlayerPetsInfo.OnPetActiveSpiritRe -= _HandleOnViceStarActivated;
            hostPlayerPetsInfo.OnPetExchangeSpiritRe -= _HandleOnViceStarExchanged;
            hostPlayerPetsInfo.OnPetConstellationClearRe -= _HandleOnClear;

            _playerBag.OnItemChanged -= _HandleOnItemChanged;
            _playerBag.OnItemRemoved -= _HandleOnItemRemoved;

            base._OnHideImpl();
        }

        /// <summary>
        /// Galaxies are ticked first, then the right-top panel, then the bottom panel.
        /// </summary>
        public void Tick(float deltaTime)
        {
            _uiConstellations.ForEachEx(constellation => constellation.OnTick(deltaTime));
            _uiRightTop.OnTick(deltaTime);
            _uiBottom.OnTick(deltaTime);
        }

        public void Refresh()
        {
            _Refresh();
        }

        /// <summary>
        /// The galaxies refresh first, then the bottom panel, then the right-top panel.
        /// </summary>
        private void _Refresh()
        {
            _uiConstellations.ForEachEx(constellation => constellation.Refresh());
            _uiBottom.Refresh();
            _uiRightTop.Refresh();
        }

        /// <summary>
        /// The count is delegated entirely to the right-top panel.
        /// </summary>
        public int GetRemainTalentNum(PetCareerEnum petCareer)
        {
            return _uiRightTop.GetRemainTalentNum(petCareer);
        }

        /// <summary>
        /// Careers other than Wild, Element and Survive, such as None, match no case and return an
        /// empty string.
        /// </summary>
        public string GetGalaxyString(PetCareerEnum petCareer)
        {
            string galaxyName = string.Empty;
            switch (petCareer)
            {
                case PetCareerEnum.Wild:
                    galaxyName = LocaleConfig.pet_constellation_galaxy1;
                    break;
                case PetCareerEnum.Element:
                    galaxyName = LocaleConfig.pet_constellation_galaxy2;
                    break;
                case PetCareerEnum.Survive:
                    galaxyName = LocaleConfig.pet_constellation_galaxy3;
                    break;
            }
            return galaxyName;
        }

        /// <summary>
        /// Closing goes through the Lua bridge, the same path the clear response takes.
        /// </summary>
        public void CloseWindow()
        {
            UIPetConstellationLua.SwitchUIPetConstellationGraph(false);
        }

        public void SetRightTopActive(bool active)
        {
            _uiRightTop.SetActive(active);
        }

        public void SetBottomActive(bool active)
        {
            _uiBottom.SetActive(active);
        }

        /// <summary>
        /// With active = true, the Mask and TransferTip become visible and the right-top and bottom
        /// panels are hidden; false reverses all four. The flag is stored last, so ExchangeMode
        /// still returns the old value while the galaxies are being switched.
        /// </summary>
        private void _HandleOnSetExchangeMode(bool active)
        {
			_transformBlackPanel.SetActiveEx(active);
			_transformTransferTip.SetActiveEx(active);
            _uiRightTop.SetActive(!active);
            _uiBottom.SetActive(!active);
            _uiConstellations.ForEachEx(Item => Item._SetExchangeMode(active));

            _exchangeMode = active;
        }

        /// <summary>
        /// The sender and the response bean are ignored; any of these responses causes a full
        /// refresh.
        /// </summary>
        private void _HandleOnRefresh(HostPlayerPetsInfo arg1, LanraRel.IBean arg2)
        {
            _Refresh();
        }

        /// <summary>
        /// After a clear, the graph is closed instead of refreshed.
        /// </summary>
        private void _HandleOnClear(HostPlayerPetsInfo arg1, LanraRel.IBean arg2)
        {
            UIPetConstellationLua.SwitchUIPetConstellationGraph(false);
        }

        public bool ExchangeMode
        {
            get { return _exchangeMode; }
        }

        /// <summary>
        /// The hint appears before the refresh, and the message text comes from the locale config.
        /// </summary>
        private void _HandleOnViceStarActivated(HostPlayerPetsInfo arg1, LanraRel.IBean arg2)
        {
            MessageHint.Show(LocaleConfig.pet_constellation_vice_star_activated);
            _Refresh();
        }

        private void _HandleOnViceStarExchanged(HostPlayerPetsInfo arg1, LanraRel.IBean arg2)
        {
            MessageHint.Show(LocaleConfig.pet_constellation_exchange_success);
            _Refresh();
        }

        /// <summary>
        /// The player and both level values are ignored; all views are refreshed.
        /// </summary>
        private void _HandleOnRoleLevelChanged(PlayerInfo arg1, int arg2, int arg3)
        {
            _Refresh();
        }

        /// <summary>
        /// Any bag item change, whatever the item, refreshes the whole window.
        /// </summary>
        private void _HandleOnItemChanged(PlayerBag playerBag, StockItem stockItem)
        {
            _Refresh();
        }

        /// <summary>
        /// Removing an item is handled the same way as a change: a full refresh.
        /// </summary>
        private void _HandleOnItemRemoved(PlayerBag playerBag, StockItem stockItem)
        {
            _Refresh();
        }
    }
}
