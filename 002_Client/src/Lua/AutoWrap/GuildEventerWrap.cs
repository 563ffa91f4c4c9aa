/*
 * Registers Client.LuaDelegate.GuildEventer with Lua as a class that cannot be constructed and has
 * no fields. Its only method is the static OnGuildTechSkillChanged, which scripts invoke through
 * the class name.
 */
namespace Lua.AutoWrap {

using System;
using Lua;
using LuaInterface;

	public class GuildEventerWrap {
		public GuildEventerWrap() {
		}

		public static void Register(IntPtr L) 
		{
    		LuaMethod[] methods = new LuaMethod[]
        	{
		        new LuaMethod("New", New),
		        new LuaMethod("GetClassType", GetClassType),
		        new LuaMethod("OnGuildTechSkillChanged", OnGuildTechSkillChanged),
			};
			
			LuaField[] fields = new LuaField[]
			{
			};

			LuaManager.RegisterLib(L, "Client.LuaDelegate.GuildEventer", typeof(Client.LuaDelegate.GuildEventer), methods, fields, typeof(System.Object));
		}
		

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L) 
		{
			// New always raises a Lua error, so scripts can reach this type only through its
			// static method.
			LuaDLL.luaL_error(L, "Client.LuaDelegate.GuildEventer class does not have a constructor function");
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L) 
		{
			LuaManager.Push(L, typeof(Client.LuaDelegate.GuildEventer));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnGuildTechSkillChanged(IntPtr L)
		{
			// The method is static and takes no instance, so Lua must pass zero arguments, as in
			// GuildEventer.OnGuildTechSkillChanged(). A colon call passes the receiver as an
			// argument and fails the count check.
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{
				Client.LuaDelegate.GuildEventer.OnGuildTechSkillChanged();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.GuildEventer.OnGuildTechSkillChanged" + count);
			return 0;
		}
	}
}
