/*
 * Exposes the static members of Client.Character.DemoRoomUtility to Lua under that full name.
 * Register builds the method and field tables from the callbacks below and passes them to
 * LuaManager.RegisterLib, so it must run on a state before Lua can call any of them. Each callback
 * checks the argument count with lua_gettop and reads the arguments from stack position 1 upward.
 * It then calls the C# member and returns how many results it pushed back onto the stack.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class DemoRoomUtilityWrap
	{
		public DemoRoomUtilityWrap()
		{
		}

		public static void Register(IntPtr L)
		{
			LuaMethod[] luaMethods = new LuaMethod[]
			{
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("add_OnResetRoom", add_OnResetRoom),
				new LuaMethod("remove_OnResetRoom", remove_OnResetRoom),
				new LuaMethod("CloseRoom", CloseRoom),
				new LuaMethod("OpenRoom", OpenRoom),
				new LuaMethod("RefreshRoom", RefreshRoom)
			};
			// TargetTexture and TargetCamera each get only a getter, with null in the slot after
			// it.
			LuaField[] luaFields = new LuaField[2];
			luaFields[0] = new LuaField("TargetTexture", get_TargetTexture, null);
			luaFields[1] = new LuaField("TargetCamera", get_TargetCamera, null);
			LuaManager.RegisterLib(L, "Client.Character.DemoRoomUtility", typeof(Client.Character.DemoRoomUtility), luaMethods, luaFields, typeof(Client.Character.DemoRoomUtilityBase));
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Only a call with no arguments builds an instance. Any other count raises a Lua error
			// whose message ends in the count with no separator, so New(5) reports
			// "...DemoRoomUtility.New1".
			if (count == 0)
			{
				Client.Character.DemoRoomUtility obj = new Client.Character.DemoRoomUtility();
				LuaManager.Push(L, obj);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.Character.DemoRoomUtility.New" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Character.DemoRoomUtility));
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int add_OnResetRoom(IntPtr L)
		{
			LuaFunction func = LuaManager.GetFunction(L, 1);
			// Each call wraps the Lua function in a new closure. A nil function leaves arg1 null,
			// and adding null to the event leaves it unchanged.
			System.Action<int, int> arg1 = func == null ? null : delegate (int p0, int p1)
			{
				func.CallAction(p0, p1);
			};
			Client.Character.DemoRoomUtility.OnResetRoom += arg1;
			// The delegate is handed back because remove_OnResetRoom needs this exact instance. A
			// fresh wrapper around the same Lua function is a different delegate and would not be
			// removed.
			LuaManager.Push(L, arg1);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int remove_OnResetRoom(IntPtr L)
		{
			System.Action<int, int> arg1 = (System.Action<int, int>)LuaManager.GetNetObject(L, 1);
			Client.Character.DemoRoomUtility.OnResetRoom -= arg1;
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CloseRoom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				int arg1 = (int)LuaManager.GetNumber(L, 1);
				Client.Character.DemoRoomUtility.CloseRoom(arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.DemoRoomUtility.CloseRoom" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int OpenRoom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				int arg1 = (int)LuaManager.GetNumber(L, 1);
				int arg2 = (int)LuaManager.GetNumber(L, 2);
				UnityEngine.Vector3 arg3;
				arg3 = LuaManager.GetVector3(L, 3);
				UnityEngine.Vector3 arg4;
				arg4 = LuaManager.GetVector3(L, 4);
				// Lua has no ref parameters, so both vectors, as OpenRoom left them, are pushed
				// after the int result. For example, local id, a, b = OpenRoom(1, 2, v1, v2)
				// yields three values.
				int o = Client.Character.DemoRoomUtility.OpenRoom(arg1, arg2, ref arg3, ref arg4);
				LuaDLL.lua_pushnumber(L, o);
				LuaManager.Push(L, arg3);
				LuaManager.Push(L, arg4);
				return 3;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.DemoRoomUtility.OpenRoom" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int RefreshRoom(IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 4)
			{
				int arg1 = (int)LuaManager.GetNumber(L, 1);
				int arg2 = (int)LuaManager.GetNumber(L, 2);
				UnityEngine.Vector3 arg3;
				arg3 = LuaManager.GetVector3(L, 3);
				UnityEngine.Vector3 arg4;
				arg4 = LuaManager.GetVector3(L, 4);
				// Works like OpenRoom but has no return value, so only the two vectors come back,
				// giving two results.
				Client.Character.DemoRoomUtility.RefreshRoom(arg1, arg2, ref arg3, ref arg4);
				LuaManager.Push(L, arg3);
				LuaManager.Push(L, arg4);
				return 2;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.DemoRoomUtility.RefreshRoom" + count);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_TargetTexture(IntPtr L)
		{
			LuaManager.Push(L, Client.Character.DemoRoomUtility.TargetTexture);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_TargetCamera(IntPtr L)
		{
			LuaManager.Push(L, Client.Character.DemoRoomUtility.TargetCamera);
			return 1;
		}
	}
}
