/*
 * Exposes GameActionPointManager to Lua under the name Client.GameActionPointManager. Register
 * collects static callbacks and field accessors and hands them to LuaManager.RegisterLib. Each
 * callback reads its arguments from the Lua stack, calls the manager, and returns how many results
 * it pushed. Lua cannot construct the type; scripts reach the shared object through Instance, then
 * call Tick or subscribe to OnMiniteChanged. The delegate returned by add_OnMiniteChanged is the
 * handle that remove_OnMiniteChanged needs to detach it later.
 */
using System;
using Lua;
using LuaInterface;
using Client;

namespace Lua.AutoWrap
{
	public class GameActionPointManagerWrap
	{
		public GameActionPointManagerWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] regs = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("add_OnMiniteChanged", add_OnMiniteChanged),
				new LuaMethod("remove_OnMiniteChanged", remove_OnMiniteChanged),
				new LuaMethod("Tick", Tick),
			};
			// Each field pairs a getter with an optional setter; PreMinute passes null, so only
			// its getter is registered.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("Instance", get_Instance, set_Instance),
				new LuaField("PreMinute", get_PreMinute, null),
			};

			LuaManager.RegisterLib(L, "Client.GameActionPointManager", typeof(GameActionPointManager), regs, fields, typeof(object));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int New(IntPtr L)
		{
			// New raises a Lua error unconditionally, so scripts must use the Instance field
			// instead of constructing one.
			LuaDLL.luaL_error(L, "GameActionPointManager class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(GameActionPointManager));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int add_OnMiniteChanged(IntPtr L)
		{
			GameActionPointManager obj = (GameActionPointManager)LuaManager.GetNetObject(L, 1);
			LuaFunction func = LuaManager.GetFunction(L, 2);

			Action<int> a1;
			if (func == null)
			    a1 = null;
			else
			    a1 = (p0) => 
			    { 
			        func.CallAction(p0); 
			    };

			obj.OnMiniteChanged += a1;
			// The wrapper is returned to Lua because removal compares delegates:
			// remove_OnMiniteChanged detaches a handler only when given this exact object, not the
			// original Lua function.
			LuaManager.Push(L, a1);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int remove_OnMiniteChanged(IntPtr L)
		{
			GameActionPointManager obj = (GameActionPointManager)LuaManager.GetNetObject(L, 1);
			Action<int> arg1 = (Action<int>)LuaManager.GetNetObject(L, 2);
			obj.OnMiniteChanged -= arg1;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int Tick(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// With colon-call syntax the instance sits at position 1 and the time value at
			// position 2; any other count raises an error.
			if (count == 2)
			{
				GameActionPointManager obj = (GameActionPointManager)LuaManager.GetNetObject(L, 1);
				// The number from GetNumber is cast to Single before Tick receives it.
				var arg0 = (Single)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: GameActionPointManager.Tick" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_Instance(IntPtr L)
		{
			LuaManager.Push(L, GameActionPointManager.Instance);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int set_Instance(IntPtr L)
		{
			// The new value is read from stack position 3; positions 1 and 2 are not read here.
			GameActionPointManager.Instance = (GameActionPointManager)LuaManager.GetNetObject(L, 3);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int get_PreMinute(IntPtr L)
		{
			object o = LuaManager.GetLuaObject(L, 1);

			if (o == null)
			{
			    LuaDLL.luaL_error(L, "attempt to index PreMinute on a nil value");
			}

			GameActionPointManager obj = (GameActionPointManager)o;
			LuaManager.Push(L, obj.PreMinute);
			return 1;
		}
	}
}
