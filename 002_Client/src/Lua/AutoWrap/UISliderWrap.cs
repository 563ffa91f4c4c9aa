/*
 * Exposes UISlider to Lua with only a constructor and a type lookup, registered with UIProgressBar
 * as its base type argument and with no fields.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap
{
    public class UISliderWrap
    {
        public UISliderWrap() { }

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[] {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			LuaField[] fields = new LuaField[] {
			};

			LuaManager.RegisterLib(L, "UISlider", typeof(UISlider), methods, fields, typeof(UIProgressBar));
		}

        /// <summary>
        /// Returns one result, the new slider, only for a zero-argument call; any other call raises
        /// a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    UISlider obj = new UISlider();
				LuaManager.Push(L, obj);
				return 1;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: UISlider.New" + count);
            return 0;
		}

		/// <summary>
		/// Ignores any arguments and pushes the System.Type object.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
			LuaManager.Push(L, typeof(UISlider));
            return 1;
		}

    }
}
