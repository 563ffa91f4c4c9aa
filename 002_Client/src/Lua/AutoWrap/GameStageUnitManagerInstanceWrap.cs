/*
 * Exposes the static members of Client.GameStageUnitManagerInstance to Lua scripts under the
 * library name "Client.GameStageUnitManagerInstance". Register pairs each Lua-visible name with a
 * callback and passes them to LuaManager.RegisterLib with no fields. Each callback reads the Lua
 * stack size and picks an overload by argument count. It then converts stack slots 1 to n into C#
 * values, calls the static method, and pushes any result. The return value is how many results it
 * pushed, and a count that matches no overload raises a Lua error naming the method and the count.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap {
    public class GameStageUnitManagerInstanceWrap {

	public GameStageUnitManagerInstanceWrap() {
	}
	
	/// <summary>
	/// Scripts can call these names only after this has run against the Lua state. The strings in
	/// the array are the exact names scripts use.
	/// </summary>
	public static void Register(IntPtr L) {
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod(@"New", New),
			new LuaMethod(@"GetClassType", GetClassType),
			new LuaMethod(@"CheckIndicate", CheckIndicate),
			new LuaMethod(@"GetHostPlayerUnit", GetHostPlayerUnit),
			new LuaMethod(@"GetMonsterIDByGroup", GetMonsterIDByGroup),
			new LuaMethod(@"GetPlayerUnitByRoleID", GetPlayerUnitByRoleID),
			new LuaMethod(@"GetStageUnit", GetStageUnit),
			new LuaMethod(@"GetStageUnitByCharacterID", GetStageUnitByCharacterID),
			new LuaMethod(@"InteractWithCurrentObject", InteractWithCurrentObject),
			new LuaMethod(@"IterateTransformObjects", IterateTransformObjects),
			};
		
		// No fields of the class are exposed, so scripts reach it only through the methods above.
		LuaField[] fields = new LuaField[] {
			};
		
		LuaManager.RegisterLib(L, "Client.GameStageUnitManagerInstance", typeof(Client.GameStageUnitManagerInstance), methods, fields, typeof(System.Object));
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int New(IntPtr L) {
		// Scripts cannot construct this type, so calling New raises a Lua error instead of
		// producing an object.
		LuaDLL.luaL_error(L, "Client.GameStageUnitManagerInstance class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int GetClassType(IntPtr L) {
		// Pushes the System.Type of the wrapped class as one result.
		LuaManager.Push(L, typeof(Client.GameStageUnitManagerInstance));
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int CheckIndicate(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		// Exactly seven arguments are accepted: an IntArray, two numbers narrowed to float, and
		// four tables. If slot 1 or slots 4 to 7 hold an object of another type, the cast throws.
		if (count == 7) {
			Client.IntArray arg0 = (Client.IntArray)LuaManager.GetNetObject(L, 1);
			System.Single arg1 = (System.Single)LuaManager.GetNumber(L, 2);
			System.Single arg2 = (System.Single)LuaManager.GetNumber(L, 3);
			LuaInterface.LuaTable arg3 = (LuaInterface.LuaTable)LuaManager.GetNetObject(L, 4);
			LuaInterface.LuaTable arg4 = (LuaInterface.LuaTable)LuaManager.GetNetObject(L, 5);
			LuaInterface.LuaTable arg5 = (LuaInterface.LuaTable)LuaManager.GetNetObject(L, 6);
			LuaInterface.LuaTable arg6 = (LuaInterface.LuaTable)LuaManager.GetNetObject(L, 7);
			System.Boolean o = Client.GameStageUnitManagerInstance.CheckIndicate(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
			// The bool becomes a Lua boolean, and returning 1 tells Lua there is one result.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.CheckIndicate, count = " + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int GetHostPlayerUnit(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 0) {
			Client.StageUnits.HostPlayerUnit o = Client.GameStageUnitManagerInstance.GetHostPlayerUnit();
			LuaManager.Push(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.GetHostPlayerUnit, count = " + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int GetMonsterIDByGroup(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1) {
			// The Lua number arrives as a double, and the cast truncates toward zero, so 3.7
			// becomes 3 and -3.7 becomes -3.
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Collections.Generic.List<System.Int32> o = Client.GameStageUnitManagerInstance.GetMonsterIDByGroup(arg0);
			LuaManager.Push(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.GetMonsterIDByGroup, count = " + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int GetPlayerUnitByRoleID(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2) {
			// The role ID also arrives as a double, so only integers up to 2^53 reach the long
			// exactly.
			System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Client.StageUnits.PlayerUnit o = Client.GameStageUnitManagerInstance.GetPlayerUnitByRoleID(arg0,arg1);
			LuaManager.Push(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.GetPlayerUnitByRoleID, count = " + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int GetStageUnit(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		// The argument count selects the overload. One argument is read as an ObjectData, and two
		// are read as a pair of ints.
		if (count == 1) {
			Metadata.ObjectData arg0 = (Metadata.ObjectData)LuaManager.GetNetObject(L, 1);
			Unique.StageUnits.StageUnit o = Client.GameStageUnitManagerInstance.GetStageUnit(arg0);
			LuaManager.Push(L, o);
			return 1;
		} else if (count == 2) {
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
			Unique.StageUnits.StageUnit o = Client.GameStageUnitManagerInstance.GetStageUnit(arg0,arg1);
			LuaManager.Push(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.GetStageUnit, count = " + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int GetStageUnitByCharacterID(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 1) {
			System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			Unique.StageUnits.StageUnit o = Client.GameStageUnitManagerInstance.GetStageUnitByCharacterID(arg0);
			LuaManager.Push(L, o);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.GetStageUnitByCharacterID, count = " + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int InteractWithCurrentObject(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		// Takes no arguments and pushes nothing, so it returns 0 results.
		if (count == 0) {
			Client.GameStageUnitManagerInstance.InteractWithCurrentObject();
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.InteractWithCurrentObject, count = " + count);
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof (LuaCSFunction))]
	private static int IterateTransformObjects(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);
		
		if (count == 2) {
			Client.IntArray arg0 = (Client.IntArray)LuaManager.GetNetObject(L, 1);
			// If slot 2 holds no function, arg1 stays null, and that null is passed through
			// unchanged.
			LuaInterface.LuaFunction func = LuaManager.GetFunction(L, 2);
			// Each ITransformObject is passed to the Lua function. Its first result is read as a
			// boolean, with false used as the default.
			System.Func<Unique.ITransformObject, System.Boolean> arg1 = func == null ? null : new System.Func<Unique.ITransformObject, System.Boolean>(obj => func.CallFunc(obj).GetBoolean(false));
			Client.GameStageUnitManagerInstance.IterateTransformObjects(arg0,arg1);
			// The iteration produces no value for Lua, so the call returns zero results.
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Client.GameStageUnitManagerInstance.IterateTransformObjects, count = " + count);
		return 0;
	}
}
}
