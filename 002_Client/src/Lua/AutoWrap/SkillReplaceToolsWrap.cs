/*
 * Exposes Client.SkillReplaceTools to Lua with three method entries and an empty field table,
 * registered with object as its base type. Only GetReplaceSkillID does real work: it reads a
 * player object and a number from the Lua stack, calls the C# method and pushes the integer it
 * returns.
 */
using System;
using LuaInterface;
using Lua;

namespace Lua.AutoWrap
{

    public class SkillReplaceToolsWrap
    {
        public SkillReplaceToolsWrap()
		{
		}


        public static void Register(IntPtr L)
        {
			LuaMethod[] members = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetReplaceSkillID", GetReplaceSkillID),
				
			};

            LuaField[] fields = new LuaField[]
            {
				
			};

			LuaManager.RegisterLib(L, "Client.SkillReplaceTools", typeof(Client.SkillReplaceTools), members, fields, typeof(object));
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
			// New ignores its arguments and raises a Lua error on every call, so Lua cannot create
			// instances of this class.
			LuaDLL.luaL_error(L, "Client.SkillReplaceTools class does not have a constructor function");
			return 0;
        }
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof (Client.SkillReplaceTools));
            return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetReplaceSkillID(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 2)
			{
				// Slot 1 must hold a Client.Character.Player. Slot 2 is a Lua number truncated to
				// int, so 12.9 becomes 12.
				Client.Character.Player arg0 = (Client.Character.Player)LuaManager.GetNetObject(L, 1);
				int arg1 = (int)LuaManager.GetNumber(L, 2);
				int o = Client.SkillReplaceTools.GetReplaceSkillID(arg0, arg1);
				// The int result is pushed with lua_pushnumber, so Lua receives it as an ordinary
				// number.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.SkillReplaceTools.GetReplaceSkillID" + count);
			return 0;
		}

		
    }
}
