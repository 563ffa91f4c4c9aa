/*
 * Exposes LoadingStateAid to Lua. Register lists the method callbacks, adds an empty field list,
 * and passes both to LuaManager.RegisterLib under "Client.GameFSM.LoadingStateAid". Each callback
 * checks the stack height, takes the aid object from slot 1 and its arguments from the later
 * slots, converts them to the C# parameter types, and forwards the call. Two of the callbacks wrap
 * a Lua function in a C# delegate, which is how WebGroup values are handed back from C# to Lua
 * code.
 */
using System;
using Lua;
using LuaInterface;
using Client.GameFSM;
using Client.Stages;
using Unique.Web;
using Unique.UIEngine;

namespace Lua.AutoWrap
{
    public class LoadingStateAidWrap
    {
        public LoadingStateAidWrap()
        {
        }

        public static void Register(IntPtr L)
        { 
            LuaMethod[] methods = new LuaMethod[]{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("AddCSController", AddCSController),
				new LuaMethod("AddLuaController", AddLuaController),
				new LuaMethod("GetWebNodePreloader", GetWebNodePreloader),
				new LuaMethod("Kill", Kill),
				new LuaMethod("LoadClientStage", LoadClientStage),
				new LuaMethod("ShowLoadingController", ShowLoadingController),
				new LuaMethod("StartLoading", StartLoading),
			};

            // No fields are registered, so Lua can reach LoadingStateAid only through the methods
            // listed above.
            LuaField[] fields = new LuaField[]
            {
			};

            LuaManager.RegisterLib(L, "Client.GameFSM.LoadingStateAid", typeof(Client.GameFSM.LoadingStateAid), methods, fields, typeof(object));
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.GameFSM.LoadingStateAid obj = new Client.GameFSM.LoadingStateAid();
				LuaManager.Push(L, obj);
				return 1;
			}
			else
			{
				// New takes no arguments. Calling it with colon syntax, or passing any value,
				// makes the count nonzero and raises this error.
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.New" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.GameFSM.LoadingStateAid));
			return 1;
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int AddCSController(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.GameFSM.LoadingStateAid obj = (Client.GameFSM.LoadingStateAid)LuaManager.GetNetObject(L, 1);
				Unique.UIEngine.ILuaControllerBase arg0 = (Unique.UIEngine.ILuaControllerBase)LuaManager.GetNetObject(L, 2);
				obj.AddCSController(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.AddCSController" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int AddLuaController(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.GameFSM.LoadingStateAid obj = (Client.GameFSM.LoadingStateAid)LuaManager.GetNetObject(L, 1);
				// AddCSController expects a C# controller object in slot 2, whereas this callback
				// reads a string from that same slot.
				string arg0 = LuaManager.GetString(L, 2);
				obj.AddLuaController(arg0);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.AddLuaController" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetWebNodePreloader(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.GameFSM.LoadingStateAid obj = (Client.GameFSM.LoadingStateAid)LuaManager.GetNetObject(L, 1);
				// The preloader returned by the aid is pushed as the single result, so Lua
				// receives it as the call's return value.
				Unique.Web.WebNodePreloader o = obj.GetWebNodePreloader();
				LuaManager.Push(L, o);
				return 1;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.GetWebNodePreloader" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Kill(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.GameFSM.LoadingStateAid obj = (Client.GameFSM.LoadingStateAid)LuaManager.GetNetObject(L, 1);
				obj.Kill();
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.Kill" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int LoadClientStage(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			// Expects three stack values: the aid, a stage number and a difficulty. For example,
			// aid:LoadClientStage(10, 2) gives a count of 3.
			if (count == 3)
			{
				Client.GameFSM.LoadingStateAid obj = (Client.GameFSM.LoadingStateAid)LuaManager.GetNetObject(L, 1);
				int arg0 = (int)LuaManager.GetNumber(L, 2);
				// The difficulty arrives as a plain number and is cast to the enum without
				// validation. A number that matches no LevelDifficulty member still reaches
				// LoadClientStage.
				Client.Stages.LevelDifficulty arg1 = (Client.Stages.LevelDifficulty)(int)LuaManager.GetNumber(L, 3);
				obj.LoadClientStage(arg0,arg1);
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.LoadClientStage" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int ShowLoadingController(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.GameFSM.LoadingStateAid obj = (Client.GameFSM.LoadingStateAid)LuaManager.GetNetObject(L, 1);
				// If GetFunction yields null, a null callback is passed on. Otherwise the
				// anonymous delegate captures arg0 and forwards each WebGroup it receives to the
				// Lua function through CallAction.
				LuaFunction arg0 = LuaManager.GetFunction(L, 2);
				obj.ShowLoadingController(arg0==null ? null : delegate (Unique.Web.WebGroup p0)
				{
					arg0.CallAction(p0);
				});
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.ShowLoadingController" + count);
				return 0;
			}
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int StartLoading(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.GameFSM.LoadingStateAid obj = (Client.GameFSM.LoadingStateAid)LuaManager.GetNetObject(L, 1);
				// Uses the same wrapping as ShowLoadingController. The Lua function stays
				// referenced by the captured arg0 for as long as the delegate is reachable.
				LuaFunction arg0 = LuaManager.GetFunction(L, 2);
				obj.StartLoading(arg0==null ? null : delegate (Unique.Web.WebGroup p0)
				{
					arg0.CallAction(p0);
				});
				return 0;
			}
			else
			{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameFSM.LoadingStateAid.StartLoading" + count);
				return 0;
			}
        }

    }
}
