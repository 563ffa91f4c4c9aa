/*
 * Exposes LoadingMainCityStateUtility to Lua. Register builds tables of method and field callbacks
 * and passes them to LuaManager.RegisterLib under the type's full name. Each method callback
 * compares the Lua stack height with the count it expects. It then reads the target object from
 * slot 1 and any argument from slot 2, calls the C# member, and returns how many results it
 * pushed. The field callbacks read the object from slot 1, and the one setter takes the new value
 * from slot 3. When the argument count is wrong, the callback reports it to Lua through luaL_error
 * and does not call the C# member.
 */
using System;
using Lua;
using LuaInterface;
using Client.InGameFSM;
using Unique.Web;

namespace Lua.AutoWrap
{
    public class LoadingMainCityStateUtilityWrap
    {
        public LoadingMainCityStateUtilityWrap()
        {
        }

        /// <summary>
        /// Run this against a Lua state before any script uses
        /// Client.InGameFSM.LoadingMainCityStateUtility, because the names in these arrays are the
        /// only members Lua can reach.
        /// </summary>
        public static void Register(IntPtr L)
        { 
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("AddWebNode", AddWebNode),
				new LuaMethod("EnterCity", EnterCity),
				new LuaMethod("KillAid", KillAid),
				new LuaMethod("OnEnter", OnEnter),
				new LuaMethod("OnExit", OnExit),
			};

            // Instance, Aid and IsLoaded are given a null setter, so Lua can only read them;
            // ServerSyncCompleted is the only field here with both a getter and a setter.
            LuaField[] fields = new LuaField[]{
				new LuaField("Instance", get_Instance, null),
				new LuaField("Aid", get_Aid, null),
				new LuaField("IsLoaded", get_IsLoaded, null),
				new LuaField("ServerSyncCompleted", get_ServerSyncCompleted, set_ServerSyncCompleted),
			};

            LuaManager.RegisterLib(L, "Client.InGameFSM.LoadingMainCityStateUtility", typeof(Client.InGameFSM.LoadingMainCityStateUtility), methods, fields, typeof(object));
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop returns the number of values the Lua caller passed. New accepts none, so
            // calling it with colon syntax on the class table pushes that table, gives a count of
            // 1 and lands in the error branch.
            int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.InGameFSM.LoadingMainCityStateUtility obj = new Client.InGameFSM.LoadingMainCityStateUtility();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				// The count is appended directly to the member name, so a call with two stray
				// arguments produces a message ending in "New2".
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.LoadingMainCityStateUtility.New" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.InGameFSM.LoadingMainCityStateUtility));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int AddWebNode(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			// A colon call such as obj:AddWebNode(node) leaves two values on the stack: the
			// utility object in slot 1 and the web node in slot 2.
			if (count == 2)
			{
				// Both values are cast directly. A slot holding an object of another type throws
				// an invalid cast exception rather than raising a Lua argument error.
				Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)LuaManager.GetNetObject(L, 1);
				Unique.Web.IWebNode arg0 = (Unique.Web.IWebNode)LuaManager.GetNetObject(L, 2);
				obj.AddWebNode(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.LoadingMainCityStateUtility.AddWebNode" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int EnterCity(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)LuaManager.GetNetObject(L, 1);
				// For obj:EnterCity(3), count is 2, slot 1 holds the object and slot 2 yields arg0
				// = 3.
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				obj.EnterCity(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.LoadingMainCityStateUtility.EnterCity" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int KillAid(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			// KillAid, OnEnter and OnExit take nothing beyond the object itself, so each of them
			// expects exactly one stack value.
			if (count == 1)
			{
				Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)LuaManager.GetNetObject(L, 1);
				obj.KillAid();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.LoadingMainCityStateUtility.KillAid" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int OnEnter(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)LuaManager.GetNetObject(L, 1);
				obj.OnEnter();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.LoadingMainCityStateUtility.OnEnter" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int OnExit(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)LuaManager.GetNetObject(L, 1);
				obj.OnExit();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.InGameFSM.LoadingMainCityStateUtility.OnExit" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
			// Reads the static Instance without looking at the stack, so the result does not
			// depend on what the caller passed.
			LuaManager.Push(L, Client.InGameFSM.LoadingMainCityStateUtility.Instance);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Aid(IntPtr L)
        {
			// Each getter takes the object from slot 1. A nil there is reported as an attempt to
			// index the named field.
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index Aid on a nil value");
            }
            Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)arg0;
			LuaManager.Push(L, obj.Aid);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_IsLoaded(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index IsLoaded on a nil value");
            }
            Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)arg0;
			LuaManager.Push(L, obj.IsLoaded);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_ServerSyncCompleted(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index ServerSyncCompleted on a nil value");
            }
            Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)arg0;
			LuaManager.Push(L, obj.ServerSyncCompleted);
			return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_ServerSyncCompleted(IntPtr L)
        {
			object arg0 = LuaManager.GetLuaObject(L, 1);
            if (arg0 == null)
            {
			    LuaDLL.luaL_error(L, "attempt to index ServerSyncCompleted on a nil value");
            }
            Client.InGameFSM.LoadingMainCityStateUtility obj = (Client.InGameFSM.LoadingMainCityStateUtility)arg0;
            // The assigned value is read from slot 3. For obj.ServerSyncCompleted = true, the
            // object sits in slot 1 and true in slot 3.
            obj.ServerSyncCompleted = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
