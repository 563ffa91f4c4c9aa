/*
 * Exposes UISocketErrorCodeTemplate to Lua with a constructor, a type lookup, a __tostring
 * metamethod and a read-only description field. Register passes Template as the base type
 * argument.
 */
using System;
using Lua;
using LuaInterface;
using Metadata;

namespace Lua.AutoWrap
{
    public class UISocketErrorCodeTemplateWrap
    {
        public UISocketErrorCodeTemplateWrap() { }

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[] {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),
			};
			LuaField[] fields = new LuaField[] {
				new LuaField("description", get_description, null),
			};

			LuaManager.RegisterLib(L, "Metadata.UISocketErrorCodeTemplate", typeof(UISocketErrorCodeTemplate), methods, fields, typeof(Template));
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    UISocketErrorCodeTemplate obj = new UISocketErrorCodeTemplate();
				LuaManager.Push(L, obj);
				return 1;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.UISocketErrorCodeTemplate.New" + count);
            return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
			LuaManager.Push(L, typeof(UISocketErrorCodeTemplate));
            return 1;
		}

		/// <summary>
		/// Lua calls __tostring with the object as its single argument, so exactly one stack value
		/// is required; the C# ToString result is pushed as a Lua string.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UISocketErrorCodeTemplate self = (UISocketErrorCodeTemplate)LuaManager.GetNetObject(L, 1);
			    var ret = self.ToString();
			    LuaDLL.lua_pushstring(L, ret);
				return 1;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.UISocketErrorCodeTemplate.__tostring" + count);
            return 0;
        }

		/// <summary>
		/// Fetches the object from slot 1 and raises an error worded like Lua's own message for
		/// indexing nil when it is null; otherwise it pushes the description value as the one
		/// result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_description(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index description on a nil value");
			}

			UISocketErrorCodeTemplate self = (UISocketErrorCodeTemplate)obj;
            LuaManager.Push(L, self.description);
            return 1;
		}

    }
}
