/*
 * Bridges Client.EventMS to Lua: Register binds New, GetClassType, two string getters and the
 * read-only Instance field into the Client.EventMS library. The two getters expect the EventMS
 * object as the first stack value, as Lua passes it with colon syntax, and push one string back. A
 * wrong argument count raises a Lua error instead of producing a result.
 */
using System;
using Lua;
using Client;

namespace Lua.AutoWrap
{
	public class EventMSWrap
	{
		public EventMSWrap() { }

		public static void Register(IntPtr L)
		{
		    LuaMethod[] memberArray = new LuaMethod[] { 
				new LuaMethod("New", new LuaInterface.LuaCSFunction(New)),
		        new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
				new LuaMethod("GetCreateRoleMS", new LuaInterface.LuaCSFunction(GetCreateRoleMS)),
				new LuaMethod("GetServerOpenMS", new LuaInterface.LuaCSFunction(GetServerOpenMS))		};

		    LuaField[] fieldArray = new LuaField[]
		    { 
				new LuaField("Instance", new LuaInterface.LuaCSFunction(get_Instance), null)		};
		    LuaManager.RegisterLib(L, "Client.EventMS", typeof(EventMS), memberArray, fieldArray, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int New(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				EventMS obj = new EventMS();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.EventMS.New, count:" + count);
				return 0;
			}
		}

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(EventMS));
            return 1;
        }

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetCreateRoleMS(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// A count of 1 is the receiver alone, because GetCreateRoleMS takes no parameters; the
			// object comes from slot 1 and the string it returns is pushed with lua_pushstring.
			if (count == 1)
			{
				EventMS obj = (EventMS)LuaManager.GetNetObject(L, 1);
				System.String o = obj.GetCreateRoleMS();
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.EventMS.GetCreateRoleMS, count:" + count);
				return 0;
			}
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int GetServerOpenMS(IntPtr L)
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Same shape as GetCreateRoleMS: one receiver, no other arguments, one string result.
			if (count == 1)
			{
				EventMS obj = (EventMS)LuaManager.GetNetObject(L, 1);
				System.String o = obj.GetServerOpenMS();
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.EventMS.GetServerOpenMS, count:" + count);
				return 0;
			}
		}

		/// <summary>
		/// EventMS.Instance is read on every call rather than at registration, so Lua sees whatever
		/// it holds at that moment.
		/// </summary>
		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		private static int get_Instance(IntPtr L)
		{
			LuaManager.Push(L, EventMS.Instance);
			return 1;
		}

	}
}
