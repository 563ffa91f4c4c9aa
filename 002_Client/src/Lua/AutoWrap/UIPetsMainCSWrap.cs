/*
 * Exposes the static members of Client.UIPetsMainCS to Lua: two events, the methods that fire
 * them, a hint refresh and five panel switches. Lua subscribes by passing a function to an add_
 * callback, which wraps it in a System.Action, adds the wrapper to the event and returns it. That
 * same wrapper must later be passed to the matching remove_ callback. The Switch and Refresh
 * callbacks read a boolean and optional ints, call the static method and push its int result as a
 * Lua number. New is registered only to raise an error.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
	public class UIPetsMainCSWrap 
	{ 
		public UIPetsMainCSWrap(){}

		public static void Register(System.IntPtr L)
		{
			// The Lua names follow the C# add_/remove_ accessor convention for events, and the
			// Fire_ names call the static Fire methods.
			LuaMethod[] reg=new LuaMethod[] { new LuaMethod("New", New),new LuaMethod("GetClassType", GetClassType), new LuaMethod("add_OnEquipPieceBagItemChanged", add_OnEquipPieceBagItemChanged),new LuaMethod("add_OnEquipPieceBagItemRemoved", add_OnEquipPieceBagItemRemoved),new LuaMethod("remove_OnEquipPieceBagItemChanged", remove_OnEquipPieceBagItemChanged),new LuaMethod("remove_OnEquipPieceBagItemRemoved", remove_OnEquipPieceBagItemRemoved),new LuaMethod("Fire_onEquipPieceBagItemChanged", Fire_onEquipPieceBagItemChanged),new LuaMethod("Fire_onEquipPieceBagItemRemoved", Fire_onEquipPieceBagItemRemoved),new LuaMethod("RefreshUIPetsMainHint", RefreshUIPetsMainHint),new LuaMethod("SwitchUIPetsMain", SwitchUIPetsMain),new LuaMethod("SwitchUIPetsPeerSkillDetail", SwitchUIPetsPeerSkillDetail),new LuaMethod("SwitchUIPetsPeerSkillOverview", SwitchUIPetsPeerSkillOverview),new LuaMethod("SwitchUIPetsResonance", SwitchUIPetsResonance),new LuaMethod("SwitchUIPetsResonanceResult", SwitchUIPetsResonanceResult)};
			LuaField[] field = new LuaField[]{};

			LuaManager.RegisterLib(L, "Client.UIPetsMainCS", typeof(Client.UIPetsMainCS), reg, field, typeof(object));
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
		{
			// Raises the error on every call, whatever arguments are passed, so Lua reaches this
			// class only through the static entries below.
			LuaDLL.luaL_error(L, "Client.UIPetsMainCS class does not have a constructor function");
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(Client.UIPetsMainCS));
			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int add_OnEquipPieceBagItemChanged(IntPtr L)
		{
			System.Action func;
			// Reads index 1 as a Lua function without checking the argument count. If this comes
			// back null, func is also null, and null is what gets subscribed and returned.
			LuaFunction func1 = LuaManager.GetFunction(L,1);

			// The closure keeps a reference to func1 and calls it with no arguments each time the
			// delegate is invoked.
			func = func1 == null ? null : (System.Action)delegate(){
				func1.CallAction(); 
			};
			Client.UIPetsMainCS.OnEquipPieceBagItemChanged+=func;
			// The wrapper is returned because it is the handle remove_ must receive. Each add_
			// call builds a new delegate, so a wrapper from a different add_ call will not match.
			LuaManager.Push(L,func);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int add_OnEquipPieceBagItemRemoved(IntPtr L)
		{
			System.Action func;
			LuaFunction func1 = LuaManager.GetFunction(L,1);

			func = func1 == null ? null : (System.Action)delegate(){
				func1.CallAction(); 
			};
			Client.UIPetsMainCS.OnEquipPieceBagItemRemoved+=func;
			LuaManager.Push(L,func);

			return 1;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int remove_OnEquipPieceBagItemChanged(IntPtr L)
		{
			// Expects the wrapper that add_OnEquipPieceBagItemChanged returned. Removing a
			// delegate that is not subscribed leaves the event unchanged.
			System.Action arg0=(System.Action)LuaManager.GetNetObject(L, 1);
			Client.UIPetsMainCS.OnEquipPieceBagItemChanged-=arg0;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int remove_OnEquipPieceBagItemRemoved(IntPtr L)
		{
			System.Action arg0=(System.Action)LuaManager.GetNetObject(L, 1);
			Client.UIPetsMainCS.OnEquipPieceBagItemRemoved-=arg0;
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int Fire_onEquipPieceBagItemChanged(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// Takes no Lua arguments, calls the static method and pushes nothing, so Lua receives
			// no results.
			if (count == 0)
			{
				Client.UIPetsMainCS.Fire_onEquipPieceBagItemChanged();
				return 0;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.Fire_onEquipPieceBagItemChanged" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int Fire_onEquipPieceBagItemRemoved(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.UIPetsMainCS.Fire_onEquipPieceBagItemRemoved();
				return 0;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.Fire_onEquipPieceBagItemRemoved" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int RefreshUIPetsMainHint(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// The int result is pushed with lua_pushnumber, so Lua sees it as an ordinary
				// number.
				System.Int32 ret = Client.UIPetsMainCS.RefreshUIPetsMainHint();
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.RefreshUIPetsMainHint" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int SwitchUIPetsMain(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// GetBoolean reads the flag from index 1, and the returned int goes back to Lua as
				// the only result.
				System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
				System.Int32 ret = Client.UIPetsMainCS.SwitchUIPetsMain(arg0);
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.SwitchUIPetsMain" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int SwitchUIPetsPeerSkillDetail(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen only by count: 1 passes the flag, 2 adds one int and 3 adds
			// two ints. For example, SwitchUIPetsPeerSkillDetail(true, 5) takes the second branch
			// and calls the (bool, int) overload. No arguments, or four or more, reach the error.
			if (count == 1)
			{
				System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
				System.Int32 ret = Client.UIPetsMainCS.SwitchUIPetsPeerSkillDetail(arg0);
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else if (count == 2)
			{
				System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
				System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
				System.Int32 ret = Client.UIPetsMainCS.SwitchUIPetsPeerSkillDetail(arg0,arg1);
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			}
			else if (count == 3)
			{
				System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
				System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
				System.Int32 arg2 = (int)LuaManager.GetNumber(L, 3);
				System.Int32 ret = Client.UIPetsMainCS.SwitchUIPetsPeerSkillDetail(arg0,arg1,arg2);
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.SwitchUIPetsPeerSkillDetail" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int SwitchUIPetsPeerSkillOverview(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
				System.Int32 ret = Client.UIPetsMainCS.SwitchUIPetsPeerSkillOverview(arg0);
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.SwitchUIPetsPeerSkillOverview" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int SwitchUIPetsResonance(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
				System.Int32 ret = Client.UIPetsMainCS.SwitchUIPetsResonance(arg0);
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.SwitchUIPetsResonance" + count);
			return 0;
		}

		[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int SwitchUIPetsResonanceResult(System.IntPtr L)
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Boolean arg0 = LuaManager.GetBoolean(L, 1);
				System.Int32 ret = Client.UIPetsMainCS.SwitchUIPetsResonanceResult(arg0);
				LuaDLL.lua_pushnumber(L, ret);
				return 1;
			} 
			LuaDLL.luaL_error(L, "invalid arguments to method: Client.UIPetsMainCS.SwitchUIPetsResonanceResult" + count);
			return 0;
		}
	}
}
