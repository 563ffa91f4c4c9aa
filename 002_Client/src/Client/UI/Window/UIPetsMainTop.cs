/*
 * Links the pet window's top bar to Lua and gives Lua-callable entry points for opening and
 * closing the pet screens. UIPetsMainTop builds a Lua control table for the window and then
 * attaches or detaches the shared top display through it. It passes itself along so the exported
 * lower-case methods are reachable. UIPetsMainCS is a static set of switches: each one looks up a
 * UI controller, loads it on first use or else toggles its visibility. It also has two static
 * events for changes to the equipment-piece bag.
 */
using UnityEngine;

using Client.UI.Controller;
using Unique;
using Unique.UIEngine;

namespace Client.UI.Window
{
    [Lua.Wrappable]
    public class UIPetsMainTop
    {
        #region private member variables
        /// <summary>
        /// Lua table returned by the init-control function. It is used as the receiver and first
        /// argument for the attach and detach calls, so the constructor must have run before either
        /// of them.
        /// </summary>
        private LuaInterface.LuaTable _luaPetMainTop;
        private UIPetsMainWindow _window;
        #endregion
        #region PUBLIC METHOD
        /// <summary>
        /// Four steps, and each one uses the result of the previous one. It fetches a global Lua
        /// function by name and calls it with the top-module name to get a module table. It then
        /// looks up that table's init function and calls it with the window transform, and the
        /// table returned becomes the per-window control. If any lookup or cast yields null, a
        /// later step throws.
        /// </summary>
        public UIPetsMainTop(UIPetsMainWindow window)
        {
            _window = window;
            var luaInitFunc = Lua.LuaManager.Instance.GetLuaFunction(UIPetsMainLua._NAME_GetLua_UIPetsMainTop);
            var luaInit = luaInitFunc.CallFunc(UIPetsMainConfig._NAME_MODULE_TOP).GetObject() as LuaInterface.LuaTable;
            var luaNewFunc = luaInit.GetFunction(UIPetsMainLua._NAME_InitTopControl);
            this._luaPetMainTop = luaNewFunc.CallFunc(_window.transform).GetObject() as LuaInterface.LuaTable;
        }

        /// <summary>
        /// Calls the Lua attach function with the control table first, in method style, and this
        /// object second. The Lua side therefore holds a reference to this wrapper until it is
        /// detached.
        /// </summary>
        public void AttachTopDisplay()
        {
            var attachTopDisplayFunction = _luaPetMainTop.GetFunction(UIPetsMainLua._NAME_AttachTopDisplay);
            attachTopDisplayFunction.CallAction(_luaPetMainTop, this);
        }

        /// <summary>
        /// Called from the window's hide path. It passes only the control table, with no wrapper
        /// argument.
        /// </summary>
        public void DetachTopDisplay()
        {
            var detachFunction = _luaPetMainTop.GetFunction(UIPetsMainLua._NAME_DetachTopDisplay);
            detachFunction.CallAction(_luaPetMainTop);
        }
        #endregion
        #region Lua Export Methods
        /// <summary>
        /// Returns the window's object name, so every instance of the same window gives the same
        /// key.
        /// </summary>
        public string getTopCommonKey() { return _window.name; }

        public void onAttachTopDisplay() { }

        /// <summary>
        /// Sends the exit through the window's validity check. The window may show a confirmation
        /// box instead of closing.
        /// </summary>
        public void onClickExitButton()
        {
            _window.OnClickButtonExit();
        }
        #endregion
    }
}

namespace Client
{
    /// <summary>
    /// Every Switch method returns 0 on every path and does nothing when no controller of that type
    /// is registered. A controller that is not yet initialised goes through LoadOrShowController
    /// with the requested state. Otherwise only its Visible flag is set.
    /// </summary>
    [Lua.Wrappable]
    public static class UIPetsMainCS
    {
        /// <summary>
        /// Explicit add and remove accessors expose the private static delegate below. Because the
        /// delegate is static, each subscriber stays referenced until it removes itself.
        /// </summary>
        public static event System.Action OnEquipPieceBagItemChanged
        {
            add { _onEquipPieceBagItemChanged += value; }
            remove { _onEquipPieceBagItemChanged -= value; }
        }

        public static event System.Action OnEquipPieceBagItemRemoved
        {
            add { _onEquipPieceBagItemRemoved += value; }
            remove { _onEquipPieceBagItemRemoved -= value; }
        }

        private static System.Action _onEquipPieceBagItemChanged;
        private static System.Action _onEquipPieceBagItemRemoved;

        /// <summary>
        /// Refreshes hints only on an initialised controller, so a call before the window has
        /// loaded has no effect.
        /// </summary>
        public static int RefreshUIPetsMainHint()
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPetsMainController>();
            if (controller != null && controller.Inited == true)
            {
                controller.RefreshHint();
            }
            return 0;
        }
        public static int SwitchUIPetsMain(bool active)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPetsMainController>();
            if (controller != null)
            {
                if (controller.Inited == false)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetsMainController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// Both ids default to -1 for the closing call, and they are used only when active is true.
        /// </summary>
        public static int SwitchUIPetsPeerSkillDetail(bool active, int masterPetId = -1, int slavePetId = -1)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPetsPeerSkillDetailController>();
            if (controller != null)
            {
                if (controller.Inited == false)
                {
                    // On first load, Open is deferred into the callback given to
                    // LoadOrShowController, so it runs only after that call invokes it, and only
                    // when opening.
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetsPeerSkillDetailController>(active, () =>
                    {
                        if (active)
                        {
                            controller.Open(masterPetId, slavePetId);
                        }
                    });
                }
                else
                {
                    // On an already initialised controller, Open runs before Visible is set to
                    // true, so the content is filled before the view appears.
                    if (active)
                    {
                        controller.Open(masterPetId, slavePetId);
                    }
                    controller.Visible = active;
                }
            }
            return 0;
        }

        public static int SwitchUIPetsPeerSkillOverview(bool active)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPetsPeerSkillOverviewController>();
            if (controller != null)
            {
                if (controller.Inited == false)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetsPeerSkillOverviewController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        public static int SwitchUIPetsResonance(bool active)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPetResonanceController>();
            if (controller != null)
            {
                if (controller.Inited == false)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetResonanceController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        public static int SwitchUIPetsResonanceResult(bool active)
        {
            var controller = GameUIControllerManager.Instance.GetController<UIPetResonanceResultController>();
            if (controller != null)
            {
                if (controller.Inited == false)
                {
                    GameUIControllerManager.Instance.LoadOrShowController<UIPetResonanceResultController>(active);
                }
                else
                {
                    controller.Visible = active;
                }
            }
            return 0;
        }

        /// <summary>
        /// The null check avoids a NullReferenceException when nothing has subscribed. Subscribers
        /// are invoked in the order they were added.
        /// </summary>
        public static void Fire_onEquipPieceBagItemChanged()
        {
            if (_onEquipPieceBagItemChanged != null)
                _onEquipPieceBagItemChanged();
        }

        public static void Fire_onEquipPieceBagItemRemoved()
        {
            if (_onEquipPieceBagItemRemoved != null)
                _onEquipPieceBagItemRemoved();
        }
    }
}
