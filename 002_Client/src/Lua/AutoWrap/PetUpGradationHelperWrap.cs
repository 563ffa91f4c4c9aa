/*
 * Exposes the static helpers of Client.PetUpGradationHelper to Lua scripts. Register must run on a
 * Lua state before scripts can call any entry, and it binds each Lua name to a static callback
 * here. Every callback reads its arguments from the Lua stack by position and checks only how many
 * there are. It then calls the matching helper and pushes the results back, returning how many
 * values it pushed. A wrong argument count raises a Lua error that names the method.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using Lua;
    using UnityEngine;
    using Client;
    public class PetUpGradationHelperWrap 
	{
        public PetUpGradationHelperWrap()
        {
        }
        
		/// <summary>
		/// Builds the method table and an empty field table, then registers them as the Lua library
		/// Client.PetUpGradationHelper with object as its base type; the strings here are the names
		/// Lua code calls, so renaming one breaks every script that uses it.
		/// </summary>
		public static void Register(System.IntPtr L) {
			LuaMethod[] functions = new LuaMethod[]{
					new LuaMethod("New",	New),
					new LuaMethod("GetClassType", GetClassType),
					new LuaMethod("AutoEatAllUpgradeFish", AutoEatAllUpgradeFish),
					new LuaMethod("CanOneKeyUpgrade", CanOneKeyUpgrade),
					new LuaMethod("CanUpgrade", CanUpgrade),
					new LuaMethod("IsCompleteGradationUnlockStage", IsCompleteGradationUnlockStage),
					new LuaMethod("ShowUpGradationHint", ShowUpGradationHint),
			};
			
			LuaField[] fields = new LuaField[]{
			};
            
			LuaManager.RegisterLib(L, "Client.PetUpGradationHelper", typeof(Client.PetUpGradationHelper), functions,fields, typeof(object));
		}


        
		/// <summary>
		/// Creates an instance only when called with no arguments, and pushes it as the single
		/// result.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Client.PetUpGradationHelper obj = new Client.PetUpGradationHelper();
				LuaManager.Push(L,obj);
				return 1;
			}
            
			// The argument count is appended directly to the message, so a call with two arguments
			// reports a name ending in New2.
			LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PetUpGradationHelper.New" + count);
			return 0;
        }

        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L,typeof(Client.PetUpGradationHelper));
            return 1;
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int AutoEatAllUpgradeFish(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			// Expects a number at position 1 and integer lists at positions 2 and 3; nothing is
			// returned to Lua.
			if (count == 3)
			{ 
			    System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			    System.Collections.Generic.List<System.Int32> arg1 = LuaManager.GetList_Int32(L, 2);
			    System.Collections.Generic.List<System.Int32> arg2 = LuaManager.GetList_Int32(L, 3);
			    Client.PetUpGradationHelper.AutoEatAllUpgradeFish(arg0,arg1,arg2);
			    return 0;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpGradationHelper.AutoEatAllUpgradeFish" + count);
			    return 0;
			}

        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CanOneKeyUpgrade(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			if (count == 5)
			{ 
			    System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			    // Unlike AutoEatAllUpgradeFish, this reads the lists as wrapped objects and casts
			    // them directly, so a value that is not a List<int> fails the cast instead of
			    // being converted.
			    System.Collections.Generic.List<System.Int32> arg1 = (System.Collections.Generic.List<System.Int32>)LuaManager.GetNetObject(L, 2);
			    System.Collections.Generic.List<System.Int32> arg2 = (System.Collections.Generic.List<System.Int32>)LuaManager.GetNetObject(L, 3);
			    // The money type arrives as a Lua number and is converted to int before the enum
			    // cast.
			    Client.Stock.MoneyType arg3 = (Client.Stock.MoneyType)(int)LuaManager.GetNumber(L, 4);
			    System.Int64 arg4 = (System.Int64)LuaManager.GetNumber(L, 5);
			    // The helper takes four arguments by ref and may replace them, so all four are
			    // pushed after the boolean. Lua then receives five results in this order: ok,
			    // list1, list2, moneyType, amount = CanOneKeyUpgrade(id, a, b, t, n).
			    System.Boolean o = Client.PetUpGradationHelper.CanOneKeyUpgrade(arg0,ref arg1,ref arg2,ref arg3,ref arg4);
			    LuaDLL.lua_pushboolean(L, o);
				LuaManager.Push(L, arg1);
				LuaManager.Push(L, arg2);
				LuaManager.Push(L, arg3);
				LuaManager.Push(L, arg4);
			    return 5;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpGradationHelper.CanOneKeyUpgrade" + count);
			    return 0;
			}

        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CanUpgrade(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{ 
			    System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
			    System.Boolean o = Client.PetUpGradationHelper.CanUpgrade(arg0);
			    LuaDLL.lua_pushboolean(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpGradationHelper.CanUpgrade" + count);
			    return 0;
			}

        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsCompleteGradationUnlockStage(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			if (count == 0)
			{ 
			    System.Boolean o = Client.PetUpGradationHelper.IsCompleteGradationUnlockStage();
			    LuaDLL.lua_pushboolean(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpGradationHelper.IsCompleteGradationUnlockStage" + count);
			    return 0;
			}

        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ShowUpGradationHint(IntPtr L)
        {
			   int count = LuaDLL.lua_gettop(L);
			
			if (count == 1)
			{ 
			    // The pet info is cast straight from the wrapped value, so the argument must
			    // already be a SinglePetInfo object.
			    Client.SinglePetInfo arg0 = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 1);
			    System.Boolean o = Client.PetUpGradationHelper.ShowUpGradationHint(arg0);
			    LuaDLL.lua_pushboolean(L, o);
			    return 1;
			} 
			else
			{
			    LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetUpGradationHelper.ShowUpGradationHint" + count);
			    return 0;
			}

        }
        
	}
}
