/*
 * Controller for the main pets window, loaded from its Window/PetsWindow resource path. Showing it
 * also asks the Lua side to load or show the air ticket controller and to check the pet system's
 * first unlock. Hiding it updates pet, lock and main city attention state before the base hide
 * runs. The other members forward ticks, refreshes, guide animations and grid queries to the
 * window, and they do nothing or return false while no window exists.
 */
using Client.UI.Window;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Client
{
    namespace UI.Controller
    {
        public class UIPetsMainController : global::Unique.UIEngine.UIController<UIPetsMainWindow, UIPetsMainController>
        {
            protected override string _WindowResource { get { return "Window/PetsWindow/UIPetsMainWindow"; } }

            protected override void _OnLoadImpl()
            {
                base._OnLoadImpl();
            }

            protected override void _OnDisposeImpl()
            {
                base._OnDisposeImpl();
            }

            protected override void _OnShowImpl()
            {
                base._OnShowImpl();
                _LoadOrShowAirTicket();
                UIPetsMainLua.CheckPetSystemFirstUnlock();

            }

            protected override void _OnHideImpl()
            {
                // Attention state is recalculated on every hide, so it takes in changes made while
                // the window was open.
                PlayerPetsInfoTools.SetAttentionLockState();
                PlayerPetsInfoTools.UpdatePetAttention();
                PlayerPetsInfoTools.UpdateMainCityAttention();

                base._OnHideImpl();
            }

            public override void Tick(float deltaTime)
            {
                if (_window != null)
                {
                    _window.Tick(deltaTime);
                }
            }

            public void Refresh()
            {
                if (_window != null)
                {
                    _window.Refresh();
                }
            }

            public void RefreshHint()
            {
                // Unlike Refresh, the hint refresh is skipped while the window is hidden.
                if (_window != null && _window.Visible)
                {
                    _window.RefreshHint();
                }
            }

            public override void PlayGuideAnim(string param, bool active, int wrapMode)
            {
                if (_window != null)
                {
                    _window.PlayGuideAnim(param, active, wrapMode);
                }
            }

            public override void FreezeGridScroll(bool freeze)
            {
                if (_window != null)
                {
                    _window.FreezeGridScrool(freeze);
                }
            }

            public bool IsPetInLeftGrid(int petId, int gridIdx)
            {
                // Returns false when the window or its left view is missing; otherwise the left
                // view decides for the given pet and grid index.
                return null != _window && null != _window.leftView && _window.leftView.IsPetInGrid(petId, gridIdx);
            }

            public bool MatchPetGuideIdToLeftGrid(int petId, int gridIdx)
            {
                return null != _window && null != _window.leftView && _window.leftView.MatchPetGuideIdToGrid(petId, gridIdx);
            }

            // 打开Main窗口的时候，如果机票还没打开，则自动打开之
            private void _LoadOrShowAirTicket()
            {
                LuaTable table = LuaManager.Instance.GetLuaTable("UIPetsMainLua");
                // The function is looked up by name on the UIPetsMainLua table at each show and is
                // not cached.
                LuaFunction func = table["LoadOrShowAirTicketController"] as LuaFunction;
                func.CallAction("pets_air_ticket", false, null);
            }
        }
    }
}
