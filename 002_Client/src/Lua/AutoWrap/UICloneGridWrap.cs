/*
 * Makes the UICloneGrid class callable from Lua: construction, a forced Refresh, the read-only
 * Cells collection, and OnRefreshCell subscription. A Lua function added as a handler is wrapped
 * in a C# delegate that forwards the grid and cell. That delegate is handed back to Lua and must
 * be passed to remove_OnRefreshCell to unsubscribe. The other callbacks follow the same stack
 * pattern: the instance is in slot 1, results are pushed, and the return value is the number of
 * results.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {

public class UICloneGridWrap {
	public UICloneGridWrap () {}
	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("New", New),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("add_OnRefreshCell", add_OnRefreshCell),
		new LuaMethod("remove_OnRefreshCell", remove_OnRefreshCell),
		new LuaMethod("Refresh", Refresh),
		};
		
		// Cells has a null setter, so Lua can read the collection but gets no setter for it.
		LuaField[] fields = new LuaField[] {
		new LuaField("Cells", get_Cells, null),
		};

		LuaManager.RegisterLib(L, "Unique.UIEngine.UICloneGrid", typeof(Unique.UIEngine.UICloneGrid), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int New(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2){
			// Slot 1 is a GameObject and slot 2 a number cast to int; both go straight to the
			// UICloneGrid constructor.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaManager.GetNetObject(L, 1);
			System.Int32 arg1 = (int)LuaManager.GetNumber(L, 2);
			
			Unique.UIEngine.UICloneGrid obj = new Unique.UIEngine.UICloneGrid(arg0,arg1);
			LuaManager.Push(L,obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICloneGrid.New" + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaManager.Push(L, typeof(Unique.UIEngine.UICloneGrid));
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int add_OnRefreshCell(IntPtr L) {
		Unique.UIEngine.UICloneGrid obj =
			(Unique.UIEngine.UICloneGrid)LuaManager.GetNetObject(L, 1);
	
		LuaFunction arg2 = LuaManager.GetFunction(L, 2);

		System.Action<Unique.UIEngine.UICloneGrid, Unique.UIEngine.UICloneGridCell> action = null;
		// If slot 2 gives no function, action stays null; adding a null delegate to an event
		// leaves its handlers unchanged.
		if (arg2 != null) {
			action = delegate(Unique.UIEngine.UICloneGrid p0, Unique.UIEngine.UICloneGridCell p1) { 
				arg2.CallAction(p0, p1);
			};
		}
		
		obj.OnRefreshCell += action;
		// The delegate is returned to Lua as the unsubscribe handle. Each call builds a new
		// wrapper, so removing requires this exact object and not a fresh wrap of the same Lua
		// function.
		LuaManager.Push(L, action);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int remove_OnRefreshCell(IntPtr L) {
		Unique.UIEngine.UICloneGrid obj =
			(Unique.UIEngine.UICloneGrid)LuaManager.GetNetObject(L, 1);
		// Slot 2 must be the delegate returned by add_OnRefreshCell; a different delegate removes
		// nothing.
		System.Action<Unique.UIEngine.UICloneGrid, Unique.UIEngine.UICloneGridCell> arg2 = (System.Action<Unique.UIEngine.UICloneGrid, Unique.UIEngine.UICloneGridCell>)LuaManager.GetNetObject(L, 2);
		
		obj.OnRefreshCell -= arg2;
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Refresh(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1){
			Unique.UIEngine.UICloneGrid obj = (Unique.UIEngine.UICloneGrid)LuaManager.GetNetObject(L, 1);
			obj.Refresh();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Unique.UIEngine.UICloneGrid.Refresh" + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Cells(IntPtr L) {
		object o = LuaManager.GetLuaObject(L, 1);
		if (o == null){
			LuaDLL.luaL_error(L, "attempt to index Cells on a nil value");
		}
		Unique.UIEngine.UICloneGrid obj = (Unique.UIEngine.UICloneGrid)o;
		// The generic Push overload, typed on UICloneGridCell, pushes the collection.
		LuaManager.Push<Unique.UIEngine.UICloneGridCell>(L,obj.Cells);
		return 1;
	}
}
}
