/*
 * Exposes the get-pet screen to Lua as the library UIGetPetTools. Register hands the method table
 * to LuaManager. Each entry checks the Lua argument count with lua_gettop and raises a Lua error
 * naming the count when it does not match. OpenManual and CloseManual switch UIGetPetManager's
 * auto-show off and on, and ShowManual shows one pet directly. The two event functions attach Lua
 * callbacks to the get-pet controller's hide event and detach them.
 */
using System;
using Lua;
using LuaInterface;

namespace Client
{
    public static class UIGetPetToolsWrap
    {
        private static LuaMethod[] _methods = new LuaMethod[]
        {
            new LuaMethod("OpenManual", OpenManual),
            new LuaMethod("CloseManual", CloseManual),
            new LuaMethod("ShowManual", ShowManual),
            new LuaMethod("Add_OnHideEvent", Add_OnHideEvent),
            new LuaMethod("Remove_OnHideEvent", Remove_OnHideEvent),
        };
        public static void Register(IntPtr L)
        {
            LuaManager.RegisterLib(L, "UIGetPetTools", UIGetPetToolsWrap._methods);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int OpenManual(IntPtr L)
        {
            var count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Turning auto-show off also clears the manager's pending queue, so pets already
                // queued are not shown.
                Client.UI.UIGetPetManager.Instance.IsAutoShow = false;
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "unexpected number of arguments: expected 0, but you used: " + count);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CloseManual(IntPtr L)
        {
            var count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                // Turning auto-show back on clears the queue again, so pets pushed while in manual
                // mode are not replayed.
                Client.UI.UIGetPetManager.Instance.IsAutoShow = true;

                return 0;
            }
            else
                LuaDLL.luaL_error(L, "unexpected number of arguments: expected 0, but you used: " + count);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ShowManual(IntPtr L)
        {
            var count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The Lua number is truncated to int. ShowPet is called directly without
                // NeedShowPet, so the pet's show level is not consulted.
                var petid = (int) LuaManager.GetNumber(L, 1);
                Client.UI.UIGetPetManager.Instance.ShowPet(petid);
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "unexpected number of arguments: expected 1, but you used: " + count);
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Add_OnHideEvent(IntPtr L)
        {
            var count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                var arg1 = LuaManager.GetFunction(L, 1);
                // The wrapper ignores the event arguments and calls the Lua function with none; a
                // nil argument yields a null delegate.
                Action<Unique.UIEngine.UIEventArgs> p1 = arg1 == null ? null : delegate(Unique.UIEngine.UIEventArgs p0)
                {
                    arg1.CallAction();
                };
                var controller = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UIGetPetController>();
                if (controller != null)
                    controller.OnHideEvent += p1;
                // The wrapper itself is returned to Lua because removal needs this same delegate
                // instance; wrapping the function again would produce a delegate that does not
                // match.
                LuaManager.Push(L, p1);
                return 1;
            }
            else
                LuaDLL.luaL_error(L, "unexpected number of arguments: expected 1, but you used: " + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Remove_OnHideEvent(IntPtr L)
        {
            var count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The argument has to be the object returned by Add_OnHideEvent.
                var arg1 = (Action<Unique.UIEngine.UIEventArgs>)LuaManager.GetNetObject(L, 1);
                var controller = Unique.UIEngine.UIControllerManager.Instance.GetController<Client.UI.Controller.UIGetPetController>();
                if (controller != null)
                    controller.OnHideEvent -= arg1;
                return 0;
            }
            else
                LuaDLL.luaL_error(L, "unexpected number of arguments: expected 1, but you used: " + count);

            return 0;
        }
    }
}
