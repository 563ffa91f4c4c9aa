/*
 * Exposes UISpellItemStaticGrid to Lua with a constructor, a type lookup and read-write access to
 * its static Instance. It is registered with UIStaticGrid as the base type argument.
 */
using System;
using Lua;
using LuaInterface;
using Client.UI;
using Unique.Skill;
using Unique;

namespace Lua.AutoWrap
{
    public class UISpellItemStaticGridWrap
    {
        public UISpellItemStaticGridWrap() { }

		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[] {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			LuaField[] fields = new LuaField[] {
				new LuaField("Instance", get_Instance, set_Instance),
			};

			LuaManager.RegisterLib(L, "Client.UI.UISpellItemStaticGrid", typeof(Client.UI.UISpellItemStaticGrid), methods, fields, typeof(Client.UI.UIStaticGrid));
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
			    Client.UI.UISpellItemStaticGrid obj = new Client.UI.UISpellItemStaticGrid();
				LuaManager.Push(L, obj);
				return 1;
			}

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.UISpellItemStaticGrid.New" + count);
            return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
			LuaManager.Push(L, typeof(Client.UI.UISpellItemStaticGrid));
            return 1;
		}

		/// <summary>
		/// Instance is static, so this ignores the Lua arguments and pushes the shared value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L)
        {
            LuaManager.Push(L, Client.UI.UISpellItemStaticGrid.Instance);
            return 1;
		}

        /// <summary>
        /// Reads the assigned value from the third stack slot and stores it in the static Instance,
        /// which every later get_Instance call returns. A non-null value of another type fails the
        /// cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Instance(IntPtr L)
        {
            Client.UI.UISpellItemStaticGrid.Instance = (Client.UI.UISpellItemStaticGrid)LuaManager.GetNetObject(L, 3);
            return 0;
        }


    }
}
