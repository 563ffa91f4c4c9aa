/*
 * Makes UIConstellationMainStarTop callable from Lua, in the same shape as the graph-top wrapper.
 * The constructor takes a UIPetConstellationMainStarWindow instead of the graph window. Register
 * publishes seven functions and no fields. Every instance callback first checks that the Lua stack
 * holds exactly one value, the receiver. It casts that value and calls the C# method of the same
 * name. Only getTopCommonKey pushes a result; the attach, detach and exit callbacks return zero
 * results.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {

public class UIConstellationMainStarTopWrap {
	public UIConstellationMainStarTopWrap () {}
	/// <summary>
	/// The Lua-side library name is the C# type's full name, so Lua code refers to it by that
	/// dotted name.
	/// </summary>
	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("New", New),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("AttachTopDisplay", AttachTopDisplay),
		new LuaMethod("DetachTopDisplay", DetachTopDisplay),
		new LuaMethod("getTopCommonKey", getTopCommonKey),
		new LuaMethod("onAttachTopDisplay", onAttachTopDisplay),
		new LuaMethod("onClickExitButton", onClickExitButton),
		};
		
		LuaField[] fields = new LuaField[] {
		};

		LuaManager.RegisterLib(L, "Client.UI.Window.UIConstellationMainStarTop", typeof(Client.UI.Window.UIConstellationMainStarTop), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int New(IntPtr L) {
		// New is called with just the window, so the count must be 1. The object is not passed as
		// a receiver here, unlike the instance methods.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			// A window of the wrong type fails this cast instead of producing an error through
			// luaL_error.
			Client.UI.Window.UIPetConstellationMainStarWindow arg0 = (Client.UI.Window.UIPetConstellationMainStarWindow)LuaManager.GetNetObject(L, 1);
			
			Client.UI.Window.UIConstellationMainStarTop obj = new Client.UI.Window.UIConstellationMainStarTop(arg0);
			// The constructed object is pushed as the single result so Lua can keep it and call
			// the methods below on it.
			LuaManager.Push(L,obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationMainStarTop.New" + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaManager.Push(L, typeof(Client.UI.Window.UIConstellationMainStarTop));
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AttachTopDisplay(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			// With the receiver in slot 1, obj:AttachTopDisplay() from Lua gives a count of 1 and
			// reaches this call.
			Client.UI.Window.UIConstellationMainStarTop obj = (Client.UI.Window.UIConstellationMainStarTop)LuaManager.GetNetObject(L, 1);
			obj.AttachTopDisplay();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationMainStarTop.AttachTopDisplay" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DetachTopDisplay(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIConstellationMainStarTop obj = (Client.UI.Window.UIConstellationMainStarTop)LuaManager.GetNetObject(L, 1);
			// DetachTopDisplay is reached only when the count is exactly 1. Calling it with extra
			// arguments raises the Lua error below.
			obj.DetachTopDisplay();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationMainStarTop.DetachTopDisplay" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getTopCommonKey(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIConstellationMainStarTop obj = (Client.UI.Window.UIConstellationMainStarTop)LuaManager.GetNetObject(L, 1);
			System.String ret = obj.getTopCommonKey();
			// The returned key is pushed as a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationMainStarTop.getTopCommonKey" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onAttachTopDisplay(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIConstellationMainStarTop obj = (Client.UI.Window.UIConstellationMainStarTop)LuaManager.GetNetObject(L, 1);
			// onAttachTopDisplay is exposed as a separate callable from AttachTopDisplay. Lua can
			// invoke either one directly.
			obj.onAttachTopDisplay();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationMainStarTop.onAttachTopDisplay" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onClickExitButton(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIConstellationMainStarTop obj = (Client.UI.Window.UIConstellationMainStarTop)LuaManager.GetNetObject(L, 1);
			obj.onClickExitButton();
			return 0;
		}
		// The message concatenates the full method name with the count. For example, zero
		// arguments give "...onClickExitButton0".
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationMainStarTop.onClickExitButton" + count);
		return 0;
	}
}
}
