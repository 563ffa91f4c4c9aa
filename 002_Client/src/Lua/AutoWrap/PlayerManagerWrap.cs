/*
 * Exposes the client's player manager to Lua scripts through native callbacks. Register builds a
 * table of method callbacks plus one read-only field and hands both to LuaManager.RegisterLib
 * under the class's full name. Lua code reads the shared Instance and then calls methods on it.
 * Each instance callback first reads the stack height and treats slot 1 as the manager itself, as
 * in a colon call, with later slots as arguments. A different count raises a Lua error. Results go
 * back by pushing onto the stack, and the returned integer tells Lua how many values were pushed.
 */
namespace Lua.AutoWrap
{
	using System;
	using LuaInterface;
	using Lua;
	using Unique;
	using UnityEngine;
	using Client.Character;


	public class PlayerManagerWrap
	{ 
		public PlayerManagerWrap()
		{
		}


		/// <summary>
		/// Must run against a live Lua state before any script uses the class. The strings in these
		/// arrays are the keys Lua code calls, so renaming one changes the script-facing API even
		/// though the C# method stays the same.
		/// </summary>
		public static void Register(System.IntPtr L) {
			LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("CreatePlayer", CreatePlayer),
			new LuaMethod("DestroyPlayer", DestroyPlayer),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("DisposeEx", DisposeEx),
			new LuaMethod("GetHostPlayer", GetHostPlayer),
			new LuaMethod("GetPlayer", GetPlayer),
			new LuaMethod("HasPlayer", HasPlayer),
			new LuaMethod("Init", Init),
			new LuaMethod("IsPlayer", IsPlayer),
			new LuaMethod("Tick", Tick),
			};

			LuaField[] fields = new LuaField[]{
			new LuaField("Instance", get_Instance, null),
			};

			// System.Object is given as the base type of the registered class.
			LuaManager.RegisterLib(L, "Client.Character.PlayerManager", typeof(Client.Character.PlayerManager), regs, fields, typeof(System.Object));
		}

		/// <summary>
		/// The attribute marks a static callback that native code calls back into, as ahead-of-time
		/// compiled runtimes need; every callback below carries it. Lua has no way to build a
		/// manager, so New only raises an error.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(System.IntPtr L)
		{
			LuaDLL.luaL_error(L, "Client.Character.PlayerManager class does not have a constructor function");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(System.IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.Character.PlayerManager));
			return 1;
		}

		/// <summary>
		/// A Lua call mgr:CreatePlayer(7) arrives as two stack values, the manager and 7, which is
		/// why the count must be 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CreatePlayer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				// The Lua number is read as a double, and the cast drops any fraction, so 7.9
				// becomes id 7.
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				Client.Character.Player o = obj.CreatePlayer(arg0);
				LuaManager.Push(L,o);
				return 1;
			}
			else{
				// luaL_error raises a Lua error, and the return after it only satisfies the
				// callback's signature.
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.CreatePlayer, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DestroyPlayer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The two-value form has no Lua function, so null is passed as the callback.
			if (count == 2)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Boolean o = obj.DestroyPlayer(arg0, null);
				// The bool returned by DestroyPlayer is pushed as the single result.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				LuaFunction arg1 = LuaManager.GetFunction(L, 3);
				// The wrapper forwards the Player it receives to the Lua function through
				// CallAction.
				System.Action<Client.Character.Player> a0 = delegate(Client.Character.Player p0)
				{
					arg1.CallAction(p0);
				};
				// If slot 3 yields no function, null is passed instead of the wrapper, which
				// matches the two-value form.
				System.Boolean o = obj.DestroyPlayer(arg0, arg1 == null ? null : new System.Action<Client.Character.Player>(a0));
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.DestroyPlayer, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Dispose(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				obj.Dispose();
				// Returning 0 means the call gives Lua no values.
				return 0;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.Dispose, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DisposeEx(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Slot 1 is cast to IDisposable rather than PlayerManager, so any disposable
				// object can be passed here; it is then handed to the static DisposeEx.
				System.IDisposable arg0 = (System.IDisposable)LuaManager.GetNetObject(L, 1);
				Unique.ExtendedIDisposable.DisposeEx(arg0);
				return 0;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.DisposeEx, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetHostPlayer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				Client.Character.HostPlayer o = obj.GetHostPlayer();
				LuaManager.Push(L,o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.GetHostPlayer, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetPlayer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				Client.Character.Player o = obj.GetPlayer(arg0);
				LuaManager.Push(L,o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.GetPlayer, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int HasPlayer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Boolean o = obj.HasPlayer(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.HasPlayer, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Init(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				obj.Init();
				return 0;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.Init, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsPlayer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
				System.Boolean o = obj.IsPlayer(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.IsPlayer, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Tick(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Client.Character.PlayerManager obj = (Client.Character.PlayerManager)LuaManager.GetNetObject(L, 1);
				// The Lua number is narrowed to float before Tick, so a delta of 0.016 arrives as
				// 0.016f.
				System.Single arg0 = (float)LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			}
			else{
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.PlayerManager.Tick, argNum:"+count);
				return 0;
			}
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Instance(System.IntPtr L)
		{
			// Pushes whatever the static Instance holds at the moment of the read.
			LuaManager.Push(L, Client.Character.PlayerManager.Instance);
			return 1;
		}
	}
}
