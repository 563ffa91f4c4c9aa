/*
 * Exposes the static Client.Character.HostPlayerController API to Lua as a library table named
 * "Client.Character.HostPlayerController". Register pairs each Lua-visible name with a static
 * callback and hands the table, plus one read-only field, to LuaManager.RegisterLib. Most
 * callbacks check the stack size with lua_gettop, read arguments from Lua stack slots starting at
 * 1, forward them to the matching static method, push any result and return how many values they
 * pushed. The two add_ hook callbacks wrap a Lua function in a C# delegate and return that
 * delegate to Lua, and the matching remove_ callbacks need that same delegate back to unsubscribe.
 */
namespace Lua.AutoWrap
{
	using System;
	using UnityEngine;
	using Unique.Skill;
	using Client.Character;
	using LuaInterface;

	/// <summary>
	/// Holds only static callbacks apart from the empty constructor, so nothing in this class keeps
	/// per-instance state.
	/// </summary>
	public class HostPlayerControllerWrap
	{
		public HostPlayerControllerWrap()
		{
		}
		/// <summary>
		/// Must run before any Lua script reads the library table, since the strings in regs and
		/// fields are the only names Lua can call.
		/// </summary>
		public static void Register(System.IntPtr L)
		{
			Lua.LuaMethod[] regs = new Lua.LuaMethod[] {
				new Lua.LuaMethod("New", New),
				new Lua.LuaMethod("GetClassType", GetClassType),
				new Lua.LuaMethod("add_OnAttackHook", add_OnAttackHook),
				new Lua.LuaMethod("add_OnCastSkillHook", add_OnCastSkillHook),
				new Lua.LuaMethod("remove_OnAttackHook", remove_OnAttackHook),
				new Lua.LuaMethod("remove_OnCastSkillHook", remove_OnCastSkillHook),
				new Lua.LuaMethod("GetHostPlayer", GetHostPlayer),
				new Lua.LuaMethod("GetKeyParser", GetKeyParser),
				new Lua.LuaMethod("IsEnable", IsEnable),
				new Lua.LuaMethod("IsMoveEnable", IsMoveEnable),
				new Lua.LuaMethod("IsSingleSkillEnable", IsSingleSkillEnable),
				new Lua.LuaMethod("IsSkillEnable", IsSkillEnable),
				new Lua.LuaMethod("ResetAllAction", ResetAllAction),
				new Lua.LuaMethod("ResetSingleSkillEnable", ResetSingleSkillEnable),
				new Lua.LuaMethod("SetEnable", SetEnable),
				new Lua.LuaMethod("SetHostPlayer", SetHostPlayer),
				new Lua.LuaMethod("SetKeyParser", SetKeyParser),
				new Lua.LuaMethod("SetMoveEnable", SetMoveEnable),
				new Lua.LuaMethod("SetSingleSkillEnable", SetSingleSkillEnable),
				new Lua.LuaMethod("SetSkillEnable", SetSkillEnable),
				new Lua.LuaMethod("StartCircleMotionMode", StartCircleMotionMode),
				new Lua.LuaMethod("StopCircleMotionMode", StopCircleMotionMode),
				new Lua.LuaMethod("StopMove", StopMove),
				new Lua.LuaMethod("Tick", Tick),
			};
			// The setter slot is null, so Lua can read MovingByVirtualJoystick but cannot assign
			// it through this table.
			Lua.LuaField[] fields = new Lua.LuaField[] {
				new Lua.LuaField("MovingByVirtualJoystick", get_MovingByVirtualJoystick, null),
			};
			// typeof(object) is passed as the base type beside the wrapped type.
			Lua.LuaManager.RegisterLib(L, "Client.Character.HostPlayerController", typeof(Client.Character.HostPlayerController), regs, fields, typeof(object));
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int New(System.IntPtr L)
		{
			// Calling New from Lua always fails, so Lua cannot construct the controller. In the
			// standard Lua C API luaL_error raises the error and does not return normally, so the
			// return after it only satisfies the compiler.
			LuaDLL.luaL_error(L, "Class does not have a constructor function");
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetClassType(System.IntPtr L)
		{
			Lua.LuaManager.Push(L, typeof(Client.Character.HostPlayerController));
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int add_OnAttackHook(System.IntPtr L)
		{
			// arg0 stays null when slot 1 holds no Lua function, and that null is what gets added
			// to the event and pushed back.
			System.Func<bool> arg0 = null;
			LuaInterface.LuaFunction arg1 = Lua.LuaManager.GetFunction(L, 1);
			if (arg1 != null)
			{
				// Each call builds a new closure, so adding the same Lua function twice subscribes
				// twice and hands back two distinct delegates.
				arg0 = () =>
				{
					// The Lua function is called with no arguments, and its result is read through
					// GetBoolean with false passed in.
					return arg1.CallFunc().GetBoolean(false);
				}
				;
			}
			Client.Character.HostPlayerController.OnAttackHook += arg0;
			// The pushed delegate is the only handle Lua gets for unsubscribing.
			// remove_OnAttackHook matches by delegate equality, so passing the original Lua
			// function instead of this value would not match the closure.
			Lua.LuaManager.Push(L, arg0);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int add_OnCastSkillHook(System.IntPtr L)
		{
			System.Action<Unique.Skill.Skill, Client.Character.CastSkillResult> arg0 = null;
			LuaInterface.LuaFunction arg1 = Lua.LuaManager.GetFunction(L, 1);
			if (arg1 != null)
			{
				// Forwards the Skill and CastSkillResult to the Lua function as its two arguments,
				// in that order, and ignores anything it returns.
				arg0 = (p0, p1) =>
					{
						arg1.CallAction(p0, p1);
					}
				;
			}
			Client.Character.HostPlayerController.OnCastSkillHook += arg0;
			Lua.LuaManager.Push(L, arg0);
			return 1;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int remove_OnAttackHook(System.IntPtr L)
		{
			// Slot 1 must hold the delegate that add_OnAttackHook returned. Any other object type
			// makes the cast throw, and no argument-count check is made first.
			System.Func<bool> arg0 = (System.Func<bool>)Lua.LuaManager.GetNetObject(L, 1);
			Client.Character.HostPlayerController.OnAttackHook -= arg0;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int remove_OnCastSkillHook(System.IntPtr L)
		{
			// Expects the exact delegate pushed by add_OnCastSkillHook. A fresh Lua function here
			// would not match any subscribed closure.
			System.Action<Unique.Skill.Skill, Client.Character.CastSkillResult> arg0 = (System.Action<Unique.Skill.Skill, Client.Character.CastSkillResult>)Lua.LuaManager.GetNetObject(L, 1);
			Client.Character.HostPlayerController.OnCastSkillHook -= arg0;
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetHostPlayer(System.IntPtr L)
		{
			// Stack size is the only overload check. Any other count goes to the error below,
			// whose message appends the count straight after the method name, such as
			// "...GetHostPlayer1" for one extra argument.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.Character.Player ret = Client.Character.HostPlayerController.GetHostPlayer();
				// Pushed through LuaManager.Push as an object, unlike the bool results below,
				// which go through lua_pushboolean.
				Lua.LuaManager.Push(L, ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.GetHostPlayer" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int GetKeyParser(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.Character.IKeyParser ret = Client.Character.HostPlayerController.GetKeyParser();
				Lua.LuaManager.Push(L, ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.GetKeyParser" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				bool ret = Client.Character.HostPlayerController.IsEnable();
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.IsEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsMoveEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				bool ret = Client.Character.HostPlayerController.IsMoveEnable();
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.IsMoveEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsSingleSkillEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The Lua number is cast to int, which truncates toward zero, and then to
				// SkillEnum: 2.7 becomes 2. No range check is made, and C# accepts integers that
				// name no enum member.
				Client.Character.SkillEnum arg0 = (Client.Character.SkillEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				bool ret = Client.Character.HostPlayerController.IsSingleSkillEnable(arg0);
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.IsSingleSkillEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int IsSkillEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				bool ret = Client.Character.HostPlayerController.IsSkillEnable();
				LuaDLL.lua_pushboolean(L, ret);
				return 1;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.IsSkillEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ResetAllAction(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.Character.HostPlayerController.ResetAllAction();
				// The wrapped method returns nothing, so zero values are handed back to Lua.
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.ResetAllAction" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int ResetSingleSkillEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Takes no arguments, unlike SetSingleSkillEnable, so a skill argument passed from Lua
			// raises the count error.
			if (count == 0)
			{
				Client.Character.HostPlayerController.ResetSingleSkillEnable();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.ResetSingleSkillEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// Slot 1 is read as a bool with GetBoolean, and how non-boolean Lua values convert
				// is decided there.
				bool arg0 = Lua.LuaManager.GetBoolean(L, 1);
				Client.Character.HostPlayerController.SetEnable(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.SetEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetHostPlayer(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The object in slot 1 is cast to Player. A different C# type makes the cast throw
				// before SetHostPlayer is reached.
				Client.Character.Player arg0 = (Client.Character.Player)Lua.LuaManager.GetNetObject(L, 1);
				Client.Character.HostPlayerController.SetHostPlayer(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.SetHostPlayer" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetKeyParser(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// Any object that implements IKeyParser passes the cast. The parser Lua passes
				// here is what GetKeyParser hands back through the controller.
				Client.Character.IKeyParser arg0 = (Client.Character.IKeyParser)Lua.LuaManager.GetNetObject(L, 1);
				Client.Character.HostPlayerController.SetKeyParser(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.SetKeyParser" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetMoveEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				bool arg0 = Lua.LuaManager.GetBoolean(L, 1);
				Client.Character.HostPlayerController.SetMoveEnable(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.SetMoveEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetSingleSkillEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			// Needs exactly two arguments: the skill number in slot 1 and the flag in slot 2.
			if (count == 2)
			{
				// Uses the same truncating number-to-SkillEnum conversion as IsSingleSkillEnable,
				// so both calls map a given number to the same skill.
				Client.Character.SkillEnum arg0 = (Client.Character.SkillEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				bool arg1 = Lua.LuaManager.GetBoolean(L, 2);
				Client.Character.HostPlayerController.SetSingleSkillEnable(arg0, arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.SetSingleSkillEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int SetSkillEnable(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				bool arg0 = Lua.LuaManager.GetBoolean(L, 1);
				Client.Character.HostPlayerController.SetSkillEnable(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.SetSkillEnable" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int StartCircleMotionMode(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				// The two vectors are passed in stack order, slot 1 first, so swapping them in Lua
				// swaps the arguments to StartCircleMotionMode.
				UnityEngine.Vector3 arg0 = Lua.LuaManager.GetVector3(L, 1);
				UnityEngine.Vector3 arg1 = Lua.LuaManager.GetVector3(L, 2);
				Client.Character.HostPlayerController.StartCircleMotionMode(arg0,arg1);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.StartCircleMotionMode" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int StopCircleMotionMode(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.Character.HostPlayerController.StopCircleMotionMode();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.StopCircleMotionMode" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int StopMove(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				Client.Character.HostPlayerController.StopMove();
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.StopMove" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int Tick(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// The Lua number, a double, is narrowed to float before being passed to Tick, so
				// very small differences in the passed value may be lost.
				float arg0 = (float)Lua.LuaManager.GetNumber(L, 1);
				Client.Character.HostPlayerController.Tick(arg0);
				return 0;
			}
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.HostPlayerController.Tick" + count);
			return 0;
		}
		[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		private static int get_MovingByVirtualJoystick(System.IntPtr L)
		{
			// Field getter with no argument-count check. It reads the static property each time it
			// is called and pushes one value.
			Lua.LuaManager.Push(L, Client.Character.HostPlayerController.MovingByVirtualJoystick);
			return 1;
		}
	}
}
