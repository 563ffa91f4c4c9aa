/*
 * Gives Lua access to static members of Client.GameStageManagerInstance: clearing and refreshing
 * monsters, showing and hiding the path guider, named counters, tutorial resets, a scene-loaded
 * check and a callback for guide points. Every function is static, so arguments start at slot 1
 * with no object before them, and each one checks the exact argument count before reading the
 * stack. Strings are read with GetString, numbers are cast to int, and a Lua function is wrapped
 * in a C# delegate. Only GetNamedCounter and IsCurrentSceneLoaded push a result; the others return
 * 0.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class GameStageManagerInstanceWrap
    {
        public GameStageManagerInstanceWrap(){}
        
		public static void Register(IntPtr L)
		{
		    LuaMethod[] methods = new LuaMethod[]
			{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("CurMonsterClear", CurMonsterClear),
				new LuaMethod("GetNamedCounter", GetNamedCounter),
				new LuaMethod("HidePathGuider", HidePathGuider),
				new LuaMethod("IsCurrentSceneLoaded", IsCurrentSceneLoaded),
				new LuaMethod("MonsterRefresh", MonsterRefresh),
				new LuaMethod("NeedGuidePointAction", NeedGuidePointAction),
				new LuaMethod("ResetTutorial", ResetTutorial),
				new LuaMethod("SetExpeditionStageIndexNamedCounter", SetExpeditionStageIndexNamedCounter),
				new LuaMethod("SetGuildTowerNamedCounter", SetGuildTowerNamedCounter),
				new LuaMethod("SetMainCityPathfindingNamedCounter", SetMainCityPathfindingNamedCounter),
				new LuaMethod("SetNamedCounter", SetNamedCounter),
				new LuaMethod("ShowPathGuider", ShowPathGuider),
			};
			
			LuaField[] fields = new LuaField[]
			{
			};
			
		    // Registered with object as base type and no fields; the type itself is reachable from
		    // Lua through GetClassType.
		    LuaManager.RegisterLib(L, "Client.GameStageManagerInstance", typeof(Client.GameStageManagerInstance), methods, fields, typeof(object));
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
			// As with the achievement utility, this class cannot be built from Lua; New errors on
			// any call.
			LuaDLL.luaL_error(L, "Client.GameStageManagerInstance class does not have a constructor function");
			return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
		    LuaManager.Push(L, typeof(Client.GameStageManagerInstance));
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CurMonsterClear(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // Zero-argument functions reject even one extra value, so calling them with colon
		    // syntax, which adds the receiver as slot 1, fails here.
		    if (count == 0)
		    {
		        Client.GameStageManagerInstance.CurMonsterClear();
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "CurMonsterClear invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetNamedCounter(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        // The counter name is read from slot 1 as a string, and the int result is pushed
		        // back as a Lua number.
		        string arg0 = LuaManager.GetString(L, 1);
		        int o = Client.GameStageManagerInstance.GetNamedCounter(arg0);
		        LuaDLL.lua_pushnumber(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "GetNamedCounter invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int HidePathGuider(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 0)
		    {
		        Client.GameStageManagerInstance.HidePathGuider();
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "HidePathGuider invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int IsCurrentSceneLoaded(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 0)
		    {
		        // The bool goes back as a Lua boolean, one result.
		        bool o = Client.GameStageManagerInstance.IsCurrentSceneLoaded();
		        LuaDLL.lua_pushboolean(L, o);
		        return 1;
		    }
			
		    LuaDLL.luaL_error(L, "IsCurrentSceneLoaded invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int MonsterRefresh(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 0)
		    {
		        Client.GameStageManagerInstance.MonsterRefresh();
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "MonsterRefresh invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int NeedGuidePointAction(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        // GetFunction reads slot 1; when it yields null, null is passed on instead of a
		        // delegate.
		        LuaFunction arg0 = LuaManager.GetFunction(L, 1);
		        // The lambda captures arg0, so the Lua function stays referenced as long as the
		        // delegate is held, and each invocation passes its Vector3 on to Lua through
		        // CallAction.
		        Client.GameStageManagerInstance.NeedGuidePointAction(arg0 == null ? null : new Action<UnityEngine.Vector3>(point => arg0.CallAction(point)));
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "NeedGuidePointAction invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ResetTutorial(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 2)
		    {
		        // Both values are truncated to int and passed in slot order, so swapping them in
		        // Lua swaps the parameters.
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        int arg1 = (int)LuaManager.GetNumber(L, 2);
		        Client.GameStageManagerInstance.ResetTutorial(arg0, arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "ResetTutorial invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetExpeditionStageIndexNamedCounter(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        // Takes a single number; unlike SetNamedCounter, no name is passed from Lua.
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        Client.GameStageManagerInstance.SetExpeditionStageIndexNamedCounter(arg0);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "SetExpeditionStageIndexNamedCounter invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetGuildTowerNamedCounter(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 1)
		    {
		        int arg0 = (int)LuaManager.GetNumber(L, 1);
		        Client.GameStageManagerInstance.SetGuildTowerNamedCounter(arg0);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "SetGuildTowerNamedCounter invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetMainCityPathfindingNamedCounter(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 2)
		    {
		        // Slot 1 is the string and slot 2 the number; only the count is tested here, so
		        // two arguments in the other order still pass the check.
		        string arg0 = LuaManager.GetString(L, 1);
		        int arg1 = (int)LuaManager.GetNumber(L, 2);
		        Client.GameStageManagerInstance.SetMainCityPathfindingNamedCounter(arg0, arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "SetMainCityPathfindingNamedCounter invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetNamedCounter(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // Same shape as SetMainCityPathfindingNamedCounter: the name in slot 1 and the value,
		    // truncated to int, in slot 2.
		    if (count == 2)
		    {
		        string arg0 = LuaManager.GetString(L, 1);
		        int arg1 = (int)LuaManager.GetNumber(L, 2);
		        Client.GameStageManagerInstance.SetNamedCounter(arg0, arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "SetNamedCounter invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ShowPathGuider(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // ShowPathGuider and HidePathGuider both take no arguments and return nothing to Lua.
		    if (count == 0)
		    {
		        Client.GameStageManagerInstance.ShowPathGuider();
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "ShowPathGuider invalid arguments count: " + count);
		    return 0;
		}
	}
}
