/*
 * Makes the UIConstellationGraphTop class callable from Lua. Lua can create it from a
 * UIPetConstellationGraphWindow and then call its five instance methods. Each instance callback
 * requires exactly one argument, the object itself in slot 1. A different count raises a Lua error
 * that ends with the received count. Only getTopCommonKey returns a value, a string. The others
 * push nothing and report zero results, so the effects of these calls happen inside the C# object.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {

public class UIConstellationGraphTopWrap {
	public UIConstellationGraphTopWrap () {}
	/// <summary>
	/// Seven functions are listed, and the field table is empty. No properties are exposed, so only
	/// these methods reach Lua.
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

		LuaManager.RegisterLib(L, "Client.UI.Window.UIConstellationGraphTop", typeof(Client.UI.Window.UIConstellationGraphTop), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int New(IntPtr L) {
		// The single argument is cast to UIPetConstellationGraphWindow. A value of another type
		// makes the cast throw before any object is built.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIPetConstellationGraphWindow arg0 = (Client.UI.Window.UIPetConstellationGraphWindow)LuaManager.GetNetObject(L, 1);
			
			Client.UI.Window.UIConstellationGraphTop obj = new Client.UI.Window.UIConstellationGraphTop(arg0);
			LuaManager.Push(L,obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationGraphTop.New" + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaManager.Push(L, typeof(Client.UI.Window.UIConstellationGraphTop));
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AttachTopDisplay(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIConstellationGraphTop obj = (Client.UI.Window.UIConstellationGraphTop)LuaManager.GetNetObject(L, 1);
			obj.AttachTopDisplay();
			// Zero results: Lua sees no return value from AttachTopDisplay.
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationGraphTop.AttachTopDisplay" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DetachTopDisplay(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIConstellationGraphTop obj = (Client.UI.Window.UIConstellationGraphTop)LuaManager.GetNetObject(L, 1);
			obj.DetachTopDisplay();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationGraphTop.DetachTopDisplay" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int getTopCommonKey(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			// Calling with extra arguments, such as obj:getTopCommonKey(x), gives a count of 2.
			// That fails the check and raises the error below, with the message ending in
			// "getTopCommonKey2".
			Client.UI.Window.UIConstellationGraphTop obj = (Client.UI.Window.UIConstellationGraphTop)LuaManager.GetNetObject(L, 1);
			System.String ret = obj.getTopCommonKey();
			// The C# string is pushed with lua_pushstring, and one result is reported.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationGraphTop.getTopCommonKey" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onAttachTopDisplay(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Client.UI.Window.UIConstellationGraphTop obj = (Client.UI.Window.UIConstellationGraphTop)LuaManager.GetNetObject(L, 1);
			obj.onAttachTopDisplay();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationGraphTop.onAttachTopDisplay" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int onClickExitButton(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			// The exit-button handler is exposed as a plain method, so Lua can trigger it without
			// a real click.
			Client.UI.Window.UIConstellationGraphTop obj = (Client.UI.Window.UIConstellationGraphTop)LuaManager.GetNetObject(L, 1);
			obj.onClickExitButton();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.UI.Window.UIConstellationGraphTop.onClickExitButton" + count);
		return 0;
	}
}
}
