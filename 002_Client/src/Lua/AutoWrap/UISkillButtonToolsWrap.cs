/*
 * Exposes UISkillButtonTools to Lua scripts. Register binds four names to static callbacks under
 * the global name Client.UI.UISkillButtonTools. Each callback reads its arguments from the Lua
 * stack of state L, calls the C# type, and returns how many results it pushed, following the Lua C
 * function convention. No callback here takes arguments.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;
using Client.UI;

namespace Lua.AutoWrap
{
    public class UISkillButtonToolsWrap
    {
        public UISkillButtonToolsWrap() { }

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[] {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("HidePetCombineSkillButton", HidePetCombineSkillButton),
				new LuaMethod("ResetPlayer", ResetPlayer),
			};
			// The field table is empty, so Lua sees no properties on this type, only the methods
			// above.
			LuaField[] fields = new LuaField[] {
			};

			LuaManager.RegisterLib(L, "Client.UI.UISkillButtonTools", typeof(Client.UI.UISkillButtonTools), methods, fields, typeof(System.Object));
		}

        /// <summary>
        /// Builds an instance only when called with no arguments, pushes it and reports one result;
        /// any other argument count raises a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    Client.UI.UISkillButtonTools obj = new Client.UI.UISkillButtonTools();
				LuaManager.Push(L, obj);
				return 1;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: UISkillButtonTools.New" + count);
            return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
			LuaManager.Push(L, typeof(Client.UI.UISkillButtonTools));
            return 1;
		}

        /// <summary>
        /// This is a static call, so no self argument is expected and any argument raises a Lua
        /// error; nothing is pushed on success, hence the zero result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int HidePetCombineSkillButton(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    Client.UI.UISkillButtonTools.HidePetCombineSkillButton();
				return 0;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UISkillButtonTools.HidePetCombineSkillButton" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ResetPlayer(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    Client.UI.UISkillButtonTools.ResetPlayer();
				return 0;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UISkillButtonTools.ResetPlayer" + count);
            return 0;
        }


    }
}
