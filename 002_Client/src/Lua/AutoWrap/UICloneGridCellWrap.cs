/*
 * Makes the UICloneGridCell class callable from Lua. Register pairs Lua-visible names with static
 * callbacks and a DisplayObject getter/setter, then hands them to LuaManager.RegisterLib. Each
 * callback takes its arguments from the Lua stack, with the cell in slot 1 except in New. It then
 * calls the matching C# member, pushes any result and returns how many values it pushed. New,
 * ClearDisplayObject, GetGridIndex and GetTransform need an exact argument count, and any other
 * count raises a Lua error that names the method.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {

public class UICloneGridCellWrap {
	public UICloneGridCellWrap () {}
	/// <summary>
	/// Two tables are built: Lua name to callback for methods, and a getter/setter pair for
	/// DisplayObject. Both are registered under the fully qualified type name, with typeof(object)
	/// as the last argument.
	/// </summary>
	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("New", New),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("ClearDisplayObject", ClearDisplayObject),
		new LuaMethod("GetGridIndex", GetGridIndex),
		new LuaMethod("GetTransform", GetTransform),
		};
		
		LuaField[] fields = new LuaField[] {
		new LuaField("DisplayObject", get_DisplayObject, set_DisplayObject),
		};

		LuaManager.RegisterLib(L, "Unique.UIEngine.UICloneGridCell", typeof(Unique.UIEngine.UICloneGridCell), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int New(IntPtr L) {
		// lua_gettop returns how many values Lua passed. New needs exactly two: a Transform in
		// slot 1 and a number in slot 2, which is cast to int.
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2){
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
			
			Unique.UIEngine.UICloneGridCell obj = new Unique.UIEngine.UICloneGridCell(arg0,arg1);
			LuaManager.Push(L,obj);
			// Returning 1 tells Lua that one value, the new cell, was pushed as the result.
			return 1;
		}
		// luaL_error raises a Lua error and does not return, so the return 0 after it is not
		// reached. The count is appended directly to the name, so three arguments give a message
		// ending in "New3".
		LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICloneGridCell.New" + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaManager.Push(L, typeof(Unique.UIEngine.UICloneGridCell));
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearDisplayObject(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			// Slot 1 must hold the cell itself, as Lua's colon call syntax passes it. Nothing is
			// pushed, so zero results are returned.
			Unique.UIEngine.UICloneGridCell obj = (Unique.UIEngine.UICloneGridCell)LuaManager.GetNetObject(L, 1);
			obj.ClearDisplayObject();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICloneGridCell.ClearDisplayObject" + count);
		return 0;
	}
	
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGridIndex(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Unique.UIEngine.UICloneGridCell obj = (Unique.UIEngine.UICloneGridCell)LuaManager.GetNetObject(L, 1);
			System.Int32 ret = obj.GetGridIndex();
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICloneGridCell.GetGridIndex" + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTransform(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Unique.UIEngine.UICloneGridCell obj = (Unique.UIEngine.UICloneGridCell)LuaManager.GetNetObject(L, 1);
			UnityEngine.Transform ret = obj.GetTransform();
			LuaManager.Push(L, ret);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICloneGridCell.GetTransform" + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DisplayObject(IntPtr L) {
		object o = LuaManager.GetLuaObject(L, 1);
		// A nil receiver raises a Lua error here, so the cast below only runs on a non-null
		// object.
		if (o == null){
			LuaDLL.luaL_error(L, "attempt to index DisplayObject on a nil value");
		}
		Unique.UIEngine.UICloneGridCell obj = (Unique.UIEngine.UICloneGridCell)o;
		LuaManager.Push(L,obj.DisplayObject);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DisplayObject(IntPtr L) {
		object o = LuaManager.GetLuaObject(L, 1);
		if (o == null){
			LuaDLL.luaL_error(L, "attempt to index DisplayObject on a nil value");
		}
		Unique.UIEngine.UICloneGridCell obj = (Unique.UIEngine.UICloneGridCell)o;
		// The new value is read from slot 3 while slot 1 holds the cell; slot 2 is not read.
		obj.DisplayObject = LuaManager.GetNetObject(L, 3);
		return 0;
	}
}
}
