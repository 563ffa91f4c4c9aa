/*
 * Drives the right-hand panel of the pet main window, which holds three team bars and one
 * resonance bar. The constructor finds each bar's transform under the panel. The window calls
 * AfterInit, OnShow, OnTick, OnHide and OnDispose, and the panel passes each call on to its
 * children. While shown, the panel listens to pet-data events and pet-change events. Every event
 * only sets a flag, and the real refresh of all bars runs once on the next OnTick.
 */
using LanraRel;
using Metadata;
using UnityEngine;
using Unique;
using Unique.UIEngine;
using Client.UI.Controller;

namespace Client.UI.Window
{
    /// <summary>
    /// 「宠物替换」界面右侧Panel
    /// </summary>
    public class UIPetsMainRight
    {
        #region private member variables
        private Transform _transform;
        private UIPetsMainWindow _window;

        /// <summary>
        /// One bar per team, indexed by team id 0 to 2. The three-iteration loops below depend on
        /// the array always holding exactly three bars.
        /// </summary>
        private UIPetsTeamBar[] _teambar;
        private UIPetResonanceBar _resonanceBar;

        /// <summary>
        /// Set by Refresh and by every event handler, and cleared after _Refresh runs in OnTick.
        /// Several events in one frame therefore cause only one refresh of the bars.
        /// </summary>
        private bool _needRefresh;
        #endregion
        #region CONSTRUCT
        public UIPetsMainRight(Transform transform, UIPetsMainWindow window)
        {
            _teambar = new UIPetsTeamBar[3];
            _transform = transform;
            _window = window;

            for (int i = 0; i < 3; i++)
            {
                // Child names are 1-based, so team 0 is found under the prefix followed by "1",
                // and team 2 under the prefix followed by "3".
                var pos = UIPetsMainConfig._PREFIX_TEAMBAR + (i+1);
                var transBar = transform.DeepFindEx(pos);
                _teambar[i] = new UIPetsTeamBar(i, transBar, window);
            }
            _resonanceBar = new UIPetResonanceBar(
                _transform.DeepFindEx(UIPetsMainConfig._NAME_PET_RESONANCE_BAR),
                _window);
        }
        #endregion
        #region PUBLIC METHOD
        public void AfterInit()
        {
            for (int i = 0; i < 3; i++)
                _teambar[i].AfterInit();
        }

        public void OnDispose()
        {
            for (int i = 0; i < 3; i++)
                _teambar[i].OnDispose();
            _resonanceBar.OnDispose();
        }

        /// <summary>
        /// These subscriptions must match the removals in OnHide one for one. A handler that is
        /// left attached would keep raising refresh requests while the window is hidden. The child
        /// bars are shown after subscribing, so an event during their OnShow still queues a
        /// refresh.
        /// </summary>
        public void OnShow()
        {
            _window.hostPlayerPetsInfo.OnSyncPetInfo += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnChangePetRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnEatFish += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnSyncPetExp += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeStarRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeGradationRe += _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnRebirthPetRe += _HandleOnRefresh;
            _window.petChangeHelper.OnChangePet += _HandleOnUIPetChanged;
            _window.petChangeHelper.OnExchangePet += _HandleOnUIPetChanged;
            for (int i = 0; i < 3; i++)
                _teambar[i].OnShow();
            _resonanceBar.OnShow();
        }
        public void OnHide()
        {
            _window.hostPlayerPetsInfo.OnSyncPetInfo -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnChangePetRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnEatFish -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnSyncPetExp -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeStarRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnUpgradeGradationRe -= _HandleOnRefresh;
            _window.hostPlayerPetsInfo.OnRebirthPetRe -= _HandleOnRefresh;
            _window.petChangeHelper.OnChangePet -= _HandleOnUIPetChanged;
            _window.petChangeHelper.OnExchangePet -= _HandleOnUIPetChanged;

            for (int i = 0; i < _teambar.Length; ++i)
            {
                _teambar[i].OnHide();
            }

            _resonanceBar.OnHide();
        }

        /// <summary>
        /// Team bars tick first, which advances their delayed skill-icon and effect counters. Any
        /// queued refresh is then applied, and the flag is cleared only after _Refresh returns.
        /// </summary>
        public void OnTick(float deltaTime)
        {
            for (int i = 0; i < 3; i++)
                _teambar[i].OnTick(deltaTime);
            if (_needRefresh)
            {
                _Refresh();
                _needRefresh = false;
            }
        }
        /// <summary>
        /// Only queues the work; the bars change on the next OnTick. The window's Tick skips this
        /// panel while the window is not visible, so a request made while hidden stays pending
        /// until the next visible tick.
        /// </summary>
        public void Refresh()
        {
            _needRefresh = true;
        }
        /// <summary>
        /// teamId indexes _teambar directly, so it must be in the range 0 to 2. petOrder is passed
        /// on to the bar, where 0 is the first icon and 1 the second.
        /// </summary>
        public void SetPositive(int teamId, int petOrder, bool positive)
        {
            _teambar[teamId].SetPositive(petOrder, positive);
        }
        #endregion
        #region PRIVATE METHOD
        private void _Refresh()
        { 
            for (int i = 0; i < 3; i++)
                _teambar[i].Refresh();

            _resonanceBar.Refresh();
        }

        /// <summary>
        /// Serves as the handler for all seven pet-data events. Both arguments are ignored, since
        /// any change simply queues a full refresh.
        /// </summary>
        private void _HandleOnRefresh(HostPlayerPetsInfo arg1, IBean arg2)
        {
            Refresh();
        }

        private void _HandleOnUIPetChanged()
        {
            Refresh();
        }

        #endregion       
    }
}
