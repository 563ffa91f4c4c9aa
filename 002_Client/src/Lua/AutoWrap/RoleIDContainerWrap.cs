/*
 * Exposes the battle role-ID container to Lua scripts. Register must run first: it binds the
 * callbacks below, plus a getter and setter for the Container field, to the library name. Each
 * callback then reads its arguments from the Lua stack, forwards them to the container and pushes
 * any result back. The method callbacks check the argument count with lua_gettop and raise a Lua
 * error on a mismatch.
 */
namespace Lua.AutoWrap
{
	public class RoleIDContainerWrap
	{
		public RoleIDContainerWrap()
		{

		}

		/// <summary>
		/// Registers under the type's full name with object as the base type; the two tables map
		/// script-visible names to the callbacks in this class.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			var methods = new Lua.LuaMethod[]
			{
				new Lua.LuaMethod("New", New),
				new Lua.LuaMethod("GetClassType", GetClassType),
				new Lua.LuaMethod("Add", Add),
				new Lua.LuaMethod("GetEnumerator", GetEnumerator),
			};
			var fields = new Lua.LuaField[]
			{
				new Lua.LuaField("Container", get_Container, set_Container),
			};
			Lua.LuaManager.RegisterLib(L, "Client.BattleFSM.RoleIDContainer", typeof(Client.BattleFSM.RoleIDContainer), methods, fields, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int New(System.IntPtr L)
		{			
			// New takes no constructor arguments; with count 0 it pushes one fresh container and
			// returns 1 result.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
			    Client.BattleFSM.RoleIDContainer obj = new Client.BattleFSM.RoleIDContainer();
				Lua.LuaManager.Push(L, obj);
				return 1;
			}
			
			// The count is appended without a separator, so two stray arguments give a message
			// ending in "New2".
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.RoleIDContainer.New" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.BattleFSM.RoleIDContainer));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int Add(System.IntPtr L)
		{			
			// Slot 1 holds the container and slot 2 the ID, so a call like c:Add(5) gives count 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.BattleFSM.RoleIDContainer obj = (Client.BattleFSM.RoleIDContainer)Lua.LuaManager.GetNetObject(L, 1);
				long arg0 = (long)Lua.LuaManager.GetNumber(L, 2);
				obj.Add(arg0);
				return 0;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.RoleIDContainer.Add" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int GetEnumerator(System.IntPtr L)
		{			
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the receiver is expected; the enumerator is pushed back as a single result.
			if (count == 1)
			{
				Client.BattleFSM.RoleIDContainer obj = (Client.BattleFSM.RoleIDContainer)Lua.LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.IEnumerator<long> o = obj.GetEnumerator();
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.BattleFSM.RoleIDContainer.GetEnumerator" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Container(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			
			// A nil receiver raises a Lua error before the cast below.
			if (o == null) {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Container on a nil value");
			}
			
			Client.BattleFSM.RoleIDContainer obj = (Client.BattleFSM.RoleIDContainer)o;
			Lua.LuaManager.Push<long>(L, obj.Container);
			return 1;
		}

		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		private static int set_Container(System.IntPtr L)
		{
			object o = Lua.LuaManager.GetLuaObject(L, 1);
			
			if (o == null) {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Container on a nil value");
			}
			
			Client.BattleFSM.RoleIDContainer obj = (Client.BattleFSM.RoleIDContainer)o;
			// The new value comes from slot 3; slot 2 is not read here.
			obj.Container = (System.Collections.Generic.List<long>)Lua.LuaManager.GetNetObject(L, 3);
			return 0;
		}
	}
}
