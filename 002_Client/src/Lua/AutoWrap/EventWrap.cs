/*
 * Exposes Unique.FSM.Event to Lua under the same dotted name, with a one-argument constructor, a
 * type getter and a read-only ID field.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class EventWrap
	{
		public EventWrap() { }

		public static void Register(IntPtr L)
		{
		    LuaMethod[] memberArray = new LuaMethod[] { 
				new LuaMethod("New", new LuaInterface.LuaCSFunction(New)),
		        new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))		};

		    LuaField[] fieldArray = new LuaField[]
		    { 
				new LuaField("ID", new LuaInterface.LuaCSFunction(get_ID), null)		};
		    LuaManager.RegisterLib(L, "Unique.FSM.Event", typeof(Unique.FSM.Event), memberArray, fieldArray, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New needs exactly the id; the stack number is converted to int by an explicit cast
			// before the Event is built, so New(7) builds Event(7).
			if (count == 1)
			{
				int id = (int)LuaManager.GetNumber(L, 1);
				Unique.FSM.Event obj = new Unique.FSM.Event(id);
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Unique.FSM.Event.New, count:" + count);
				return 0;
			}
		}

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Unique.FSM.Event));
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_ID(IntPtr L)
		{
			// The getter receives the wrapped object in slot 1; a null result from GetLuaObject
			// raises a Lua error ahead of the cast.
			object o = LuaManager.GetLuaObject(L, 1);
		if (o == null)
		{
				LuaInterface.LuaDLL.luaL_error(L, "put get 'ID' fail. can not get the object");
		}

		Unique.FSM.Event obj = (Unique.FSM.Event)o;
		LuaManager.Push(L, obj.ID);
		return 1;
		}

	}
}
