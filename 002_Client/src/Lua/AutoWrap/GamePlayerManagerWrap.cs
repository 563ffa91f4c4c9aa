/*
 * Exposes Client.GamePlayerManager to Lua under that name with only a New constructor and
 * GetClassType and no fields; Register must run on a Lua state before scripts can reach either
 * function.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class GamePlayerManagerWrap
    {
        public GamePlayerManagerWrap(){}
        
		public static void Register(IntPtr L)
		{
		    LuaMethod[] methods = new LuaMethod[]
			{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
			};
			
			LuaField[] fields = new LuaField[]
			{
			};
			
		    // The last argument passes Client.Character.PlayerManager as the base type to
		    // RegisterLib, where the other wrappers pass object.
		    LuaManager.RegisterLib(L, "Client.GamePlayerManager", typeof(Client.GamePlayerManager), methods, fields, typeof(Client.Character.PlayerManager));
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 0)
		    {
		        Client.GamePlayerManager o = new Client.GamePlayerManager();
				LuaManager.Push(L, o);
				return 1;
			}
			
		    LuaDLL.luaL_error(L, "New object failed, arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
		    LuaManager.Push(L, typeof(Client.GamePlayerManager));
			return 1;
		}
	}
}
