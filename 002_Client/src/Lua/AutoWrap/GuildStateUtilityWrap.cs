/*
 * Exposes Client.InGameFSM.GuildStateUtility to Lua under that full name. It provides a
 * constructor, instance methods for entering, exiting, ticking and changing gadget state, and
 * read-write access to the static Instance property. Instance methods take the object at stack
 * slot 1 and push at most one result. Argument counts are checked exactly, and any mismatch raises
 * a Lua error.
 */
namespace Lua.AutoWrap {

using System;
using Lua;
using LuaInterface;

	public class GuildStateUtilityWrap {
		public GuildStateUtilityWrap() {
		}

		public static void Register(IntPtr L) 
		{
    		LuaMethod[] methods = new LuaMethod[]
        	{
		        new LuaMethod("New", New),
		        new LuaMethod("GetClassType", GetClassType),
		        new LuaMethod("ChangeGadgetState", ChangeGadgetState),
		        new LuaMethod("OnEnter", OnEnter),
		        new LuaMethod("OnExit", OnExit),
		        new LuaMethod("Tick", Tick),
			};
			
			LuaField[] fields = new LuaField[]
			{
		        new LuaField("Instance", get_Instance, set_Instance),
			};

			LuaManager.RegisterLib(L, "Client.InGameFSM.GuildStateUtility", typeof(Client.InGameFSM.GuildStateUtility), methods, fields, typeof(System.Object));
		}
		

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(IntPtr L) 
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a zero-argument call builds and pushes a new object; any other count reaches
			// the error.
			if (count == 0) 
			{
				Client.InGameFSM.GuildStateUtility obj = new Client.InGameFSM.GuildStateUtility();
				LuaManager.Push(L, obj);
				return 1;
			}

			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.InGameFSM.GuildStateUtility.New" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L) 
		{
			LuaManager.Push(L, typeof(Client.InGameFSM.GuildStateUtility));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ChangeGadgetState(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// A count of 3 means the object plus two integers: util:ChangeGadgetState(12, 1)
			// passes 12 and 1 and pushes the boolean the method returns.
			if (count == 3)
			{
				Client.InGameFSM.GuildStateUtility obj = (Client.InGameFSM.GuildStateUtility)LuaManager.GetNetObject(L, 1);
				Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 3);
				bool o = obj.ChangeGadgetState(arg0,arg1);
				LuaDLL.lua_pushboolean(L,o);
				return 1;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildStateUtility.ChangeGadgetState" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnEnter(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// OnEnter and OnExit take only the object and push no result.
			if (count == 1)
			{
				Client.InGameFSM.GuildStateUtility obj = (Client.InGameFSM.GuildStateUtility)LuaManager.GetNetObject(L, 1);
				obj.OnEnter();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildStateUtility.OnEnter" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int OnExit(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{
				Client.InGameFSM.GuildStateUtility obj = (Client.InGameFSM.GuildStateUtility)LuaManager.GetNetObject(L, 1);
				obj.OnExit();
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildStateUtility.OnExit" + count);
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Tick(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			
			// A count of 2 means the object plus one number, which is narrowed to float, so
			// util:Tick(0.016) passes 0.016f.
			if (count == 2)
			{
				Client.InGameFSM.GuildStateUtility obj = (Client.InGameFSM.GuildStateUtility)LuaManager.GetNetObject(L, 1);
				float arg0 = (float)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			}
			
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.GuildStateUtility.Tick" + count);
			return 0;
		}
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_Instance(IntPtr L)
		{
			// Instance is static, so the getter ignores the stack contents and pushes the current
			// static value.
			LuaManager.Push(L, Client.InGameFSM.GuildStateUtility.Instance);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int set_Instance(IntPtr L)
		{
			// Unlike the instance field setters, this one does no nil check on slot 1 and reads
			// only slot 3, because the target is static. Whatever GetNetObject yields there is
			// cast and stored.
			Client.InGameFSM.GuildStateUtility.Instance=(Client.InGameFSM.GuildStateUtility)LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
