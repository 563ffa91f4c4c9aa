/*
 * Exposes Client.GameStageAchievementUtility to Lua as static functions, each taking one number
 * from slot 1, truncating it to int and handing it to the matching static method. Each sends back
 * one value: GetCurrent, GetTotal and WaringState push numbers, while IsCompleted, IsFinished and
 * IsShowProgress push booleans. No instance can be made from Lua, and a call with any count other
 * than one argument raises a Lua error.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class GameStageAchievementUtilityWrap
    {
        public GameStageAchievementUtilityWrap(){}
        
		public static void Register(IntPtr L)
		{
		    LuaMethod[] methods = new LuaMethod[]
			{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetCurrent", GetCurrent),
				new LuaMethod("GetTotal", GetTotal),
				new LuaMethod("IsCompleted", IsCompleted),
				new LuaMethod("IsFinished", IsFinished),
				new LuaMethod("IsShowProgress", IsShowProgress),
				new LuaMethod("WaringState", WaringState),
			};
			
			LuaField[] fields = new LuaField[]
			{
			};
			
		    // The base type is object and the field list is empty, so only the functions listed
		    // above are registered.
		    LuaManager.RegisterLib(L, "Client.GameStageAchievementUtility", typeof(Client.GameStageAchievementUtility), methods, fields, typeof(object));
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// New raises an error whatever the arguments, so scripts have to call the static
			// functions directly.
			LuaDLL.luaL_error(L, "Client.GameStageAchievementUtility class does not have a constructor function");
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
		    LuaManager.Push(L, typeof(Client.GameStageAchievementUtility));
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetCurrent(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // These are static calls with no object slot, so a colon call, which adds the receiver
		    // as slot 1, makes the count 2 and fails this check.
		    if (count == 1)
		    {
		        // The cast drops any fraction toward zero, so 3.9 becomes 3 and -1.5 becomes -1.
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        // The float result goes back as a Lua number, and the method returns 1 for that
		        // single value.
		        float o = Client.GameStageAchievementUtility.GetCurrent(arg0);
		        LuaDLL.lua_pushnumber(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "GetCurrent invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetTotal(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        float o = Client.GameStageAchievementUtility.GetTotal(arg0);
		        LuaDLL.lua_pushnumber(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "GetTotal invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsCompleted(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        bool o = Client.GameStageAchievementUtility.IsCompleted(arg0);
		        LuaDLL.lua_pushboolean(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "IsCompleted invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsFinished(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        bool o = Client.GameStageAchievementUtility.IsFinished(arg0);
		        LuaDLL.lua_pushboolean(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "IsFinished invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsShowProgress(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        bool o = Client.GameStageAchievementUtility.IsShowProgress(arg0);
		        LuaDLL.lua_pushboolean(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "IsShowProgress invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int WaringState(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        // WaringState returns an int that is pushed as a Lua number, not a boolean like
		        // the Is functions.
		        int o = Client.GameStageAchievementUtility.WaringState(arg0);
		        LuaDLL.lua_pushnumber(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "WaringState invalid arguments count: " + count);
		    return 0;
		}
	}
}
