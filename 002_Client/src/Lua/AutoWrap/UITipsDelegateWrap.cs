/*
 * Binds Client.LuaDelegate.UITipsDelegate into Lua with plain object as its base type. It lets
 * scripts subscribe to, unsubscribe from and fire two click events, and call two static helpers
 * and the static Instance property. An add_ callback wraps a Lua function in a
 * UIEventListener.VoidDelegate, attaches it and returns that wrapper to Lua. The matching remove_
 * callback needs that same wrapper object back to detach it.
 */
using System;
using Object = UnityEngine.Object;
using LuaInterface;
using Lua;
using UnityEngine;

namespace Lua.AutoWrap {
	public class UITipsDelegateWrap {
    public UITipsDelegateWrap() {}
		public static void Register(IntPtr L) {
			LuaMethod[] global = new LuaMethod[] {
				new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("add_OnConsumeTipsAirTicketClicked", add_OnConsumeTipsAirTicketClicked),
				new LuaMethod("add_OnConsumeTipsUseBtnClicked", add_OnConsumeTipsUseBtnClicked),
				new LuaMethod("remove_OnConsumeTipsAirTicketClicked", remove_OnConsumeTipsAirTicketClicked),
				new LuaMethod("remove_OnConsumeTipsUseBtnClicked", remove_OnConsumeTipsUseBtnClicked),
				new LuaMethod("Fire_OnConsumeTipsAirTicketClicked", Fire_OnConsumeTipsAirTicketClicked),
				new LuaMethod("Fire_OnConsumeTipsUseBtnClicked", Fire_OnConsumeTipsUseBtnClicked),
				new LuaMethod("GetUITipsController", GetUITipsController),
				new LuaMethod("SetConsumeTipsLimitLabel", SetConsumeTipsLimitLabel),
			};

			LuaField[] global_field = new LuaField[] {
				new LuaField("Instance", get_Instance, null),
			};
			
			// The library is registered under its fully qualified name, so Lua code reaches it as
			// Client.LuaDelegate.UITipsDelegate.
			LuaManager.RegisterLib(L, "Client.LuaDelegate.UITipsDelegate", typeof(Client.LuaDelegate.UITipsDelegate), global, global_field, typeof(object));
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int New(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if (count == 0) {
				Client.LuaDelegate.UITipsDelegate obj = new Client.LuaDelegate.UITipsDelegate();
				LuaManager.Push(L, obj);
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.UITipsDelegate.New" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L) {
			LuaManager.Push(L, typeof(Client.LuaDelegate.UITipsDelegate));
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int add_OnConsumeTipsAirTicketClicked(IntPtr L) {
			// The add_ and remove_ callbacks do not check lua_gettop; slot 1 must hold the
			// delegate object and slot 2 the handler.
			Client.LuaDelegate.UITipsDelegate obj = (Client.LuaDelegate.UITipsDelegate)LuaManager.GetNetObject(L, 1);
			LuaFunction func = LuaManager.GetFunction(L, 2);
			// A nil Lua function gives a null delegate; adding null to a C# event leaves it
			// unchanged, and nil is pushed back.
			UIEventListener.VoidDelegate arg0 = func == null ? null : new UIEventListener.VoidDelegate((p0)=>
			{
				// The GameObject the event passes is forwarded unchanged as the single argument of
				// the Lua function.
				func.CallAction(p0);
			});
			obj.OnConsumeTipsAirTicketClicked += arg0;
			// Each add creates a new wrapper, so Lua must keep this returned value; passing the
			// same Lua function to remove_ would not match any subscriber.
			LuaManager.Push(L, arg0);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int add_OnConsumeTipsUseBtnClicked(IntPtr L) {
			Client.LuaDelegate.UITipsDelegate obj = (Client.LuaDelegate.UITipsDelegate)LuaManager.GetNetObject(L, 1);
			LuaFunction func = LuaManager.GetFunction(L, 2);
			UIEventListener.VoidDelegate arg0 = func == null ? null : new UIEventListener.VoidDelegate((p0)=>
			{
				func.CallAction(p0);
			});
			obj.OnConsumeTipsUseBtnClicked += arg0;
			LuaManager.Push(L, arg0);
			return 1;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int remove_OnConsumeTipsAirTicketClicked(IntPtr L) {
			Client.LuaDelegate.UITipsDelegate obj = (Client.LuaDelegate.UITipsDelegate)LuaManager.GetNetObject(L, 1);
			// Slot 2 must be the wrapper that an add_ call returned; a delegate that was never
			// added leaves the event unchanged.
			UIEventListener.VoidDelegate arg0 = (UIEventListener.VoidDelegate)LuaManager.GetNetObject(L, 2);
			obj.OnConsumeTipsAirTicketClicked -= arg0;
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int remove_OnConsumeTipsUseBtnClicked(IntPtr L) {
			Client.LuaDelegate.UITipsDelegate obj = (Client.LuaDelegate.UITipsDelegate)LuaManager.GetNetObject(L, 1);
			UIEventListener.VoidDelegate arg0 = (UIEventListener.VoidDelegate)LuaManager.GetNetObject(L, 2);
			obj.OnConsumeTipsUseBtnClicked -= arg0;
			return 0;
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Fire_OnConsumeTipsAirTicketClicked(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// Two values are expected: the delegate object and the GameObject that is passed on as
			// the event argument.
			if(count == 2)
			{
				Client.LuaDelegate.UITipsDelegate obj = (Client.LuaDelegate.UITipsDelegate)LuaManager.GetNetObject(L, 1);
				GameObject arg0;
				arg0 = (GameObject)LuaManager.GetNetObject(L, 2);
				obj.Fire_OnConsumeTipsAirTicketClicked(arg0);
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.UITipsDelegate.Fire_OnConsumeTipsAirTicketClicked" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int Fire_OnConsumeTipsUseBtnClicked(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			if(count == 2)
			{
				Client.LuaDelegate.UITipsDelegate obj = (Client.LuaDelegate.UITipsDelegate)LuaManager.GetNetObject(L, 1);
				GameObject arg0;
				arg0 = (GameObject)LuaManager.GetNetObject(L, 2);
				obj.Fire_OnConsumeTipsUseBtnClicked(arg0);
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.UITipsDelegate.Fire_OnConsumeTipsUseBtnClicked" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int GetUITipsController(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// GetUITipsController is static, so no instance is passed and the call must have no
			// arguments at all.
			if(count == 0)
			{
				// The result is a LuaTable, pushed back to Lua as one return value.
				LuaTable __cl_gen_ret = Client.LuaDelegate.UITipsDelegate.GetUITipsController();
				LuaManager.Push(L, __cl_gen_ret);
				return 1;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.UITipsDelegate.GetUITipsController" + count);
				return 0;
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int SetConsumeTipsLimitLabel(IntPtr L) {
			int count = LuaDLL.lua_gettop(L);

			// SetConsumeTipsLimitLabel is static, so slot 1 is the label text itself, not an
			// instance.
			if(count == 1)
			{
				String arg0;
				arg0 = LuaManager.GetString(L, 1);
				Client.LuaDelegate.UITipsDelegate.SetConsumeTipsLimitLabel(arg0);
				return 0;
			} else {
				LuaDLL.luaL_error(L, "invalid arguments to method: Client.LuaDelegate.UITipsDelegate.SetConsumeTipsLimitLabel" + count);
				return 0;
			}
		}

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
		static int get_Instance(IntPtr L) {
			// Instance has no setter registered, so Lua can read this shared object but not
			// replace it.
			LuaManager.Push(L, Client.LuaDelegate.UITipsDelegate.Instance);
			return 1;
		}
	}
}
