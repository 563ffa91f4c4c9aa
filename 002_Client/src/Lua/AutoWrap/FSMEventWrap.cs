/*
 * Lets Lua construct Client.GameFSM.FSMEvent objects. Register installs New and GetClassType with
 * an empty fields array, and passes Unique.FSM.Event's type as the last argument where other
 * wrappers pass object.
 */
using System;
using Lua;
using LuaInterface;
namespace Lua.AutoWrap
{
	public class FSMEventWrap
	{
		public FSMEventWrap()
		{
		}
		public static void Register(IntPtr L)
		{
			LuaMethod[] methods = new LuaMethod[]{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType)};
			LuaField[] fields = new LuaField[]{
			};
			LuaManager.RegisterLib(L, "Client.GameFSM.FSMEvent", typeof(Client.GameFSM.FSMEvent), methods, fields, typeof(Unique.FSM.Event));
		}
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The single argument is a number cast to Int32 and then to FSMEventType. C# enum
				// casts do no range check, so 99 would yield an event whose type has no named
				// value.
				Client.GameFSM.FSMEventType arg0 = (Client.GameFSM.FSMEventType)(Int32)LuaManager.GetNumber(L, 1);
				Client.GameFSM.FSMEvent obj = new Client.GameFSM.FSMEvent(arg0);
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.FSMEvent.New, argc:" + count);
			}
			return 0;
		}
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L,typeof(Client.GameFSM.FSMEvent));
			return 1;
		}
	}
}
