/*
 * Exposes System.EventArgs to Lua as the library System.EventArgs: Register binds a constructor, a
 * type getter and the Empty field, and each callback reads its arguments from the Lua stack and
 * pushes its results back.
 */
using System;
using Lua;

namespace Lua.AutoWrap
{
	public class EventArgsWrap
	{
		public EventArgsWrap() { }

		public static void Register(IntPtr L)
		{
		    LuaMethod[] memberArray = new LuaMethod[] { 
				new LuaMethod("New", new LuaInterface.LuaCSFunction(New)),
		        new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))		};

		    LuaField[] fieldArray = new LuaField[]
		    { 
				new LuaField("Empty", new LuaInterface.LuaCSFunction(get_Empty), null)		};
		    LuaManager.RegisterLib(L, "System.EventArgs", typeof(EventArgs), memberArray, fieldArray, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// New takes no arguments, so any value on the stack counts as a bad call and raises a
			// Lua error that names the count.
			if (count == 0)
			{
				EventArgs obj = new EventArgs();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: EventArgs.New, count:" + count);
				return 0;
			}
		}

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(EventArgs));
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Empty(IntPtr L)
		{
			LuaManager.Push(L, EventArgs.Empty);
			return 1;
		}

	}
}
