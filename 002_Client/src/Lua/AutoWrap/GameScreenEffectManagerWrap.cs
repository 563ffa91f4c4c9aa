/*
 * Makes Client.GameScreenEffectManager callable from Lua: Register pairs each Lua-visible name
 * with a static callback and lists Instance with a getter and no setter. Each callback reads
 * lua_gettop to learn how many arguments Lua passed, takes the target object from stack slot 1 and
 * the other values from slot 2 onward, calls the matching C# method and returns how many results
 * it pushed. A wrong argument count raises a Lua error that names the method and the count.
 * Instance methods therefore expect Lua's colon syntax, which puts the object in slot 1.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class GameScreenEffectManagerWrap
    {
        public GameScreenEffectManagerWrap(){}
        
		public static void Register(IntPtr L)
		{
		    LuaMethod[] methods = new LuaMethod[]
			{
                new LuaMethod("New", New),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("DisableScreenFade", DisableScreenFade),
				new LuaMethod("EnableRoleCreateRadialBlur", EnableRoleCreateRadialBlur),
				new LuaMethod("EnableScreenFade", EnableScreenFade),
				new LuaMethod("ScreenFadeIn", ScreenFadeIn),
				new LuaMethod("ScreenFadeOut", ScreenFadeOut),
				new LuaMethod("SetRoleMovingVignettingParam", SetRoleMovingVignettingParam),
				new LuaMethod("Update", Update),
			};
			
			// Instance is listed with a getter and a null setter, so only get_Instance is supplied
			// for it.
			LuaField[] fields = new LuaField[]
			{
				new LuaField("Instance", get_Instance, null),
			};
			
		    LuaManager.RegisterLib(L, "Client.GameScreenEffectManager", typeof(Client.GameScreenEffectManager), methods, fields, typeof(object));
		}
		
		/// <summary>
		/// MonoPInvokeCallback marks the method so native Lua code can call it back on
		/// ahead-of-time compiled platforms; every callback below carries it.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int New(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // Only a call with no arguments builds an object, and pushing it gives Lua one result,
		    // hence the return of 1.
		    if (count == 0)
		    {
		        Client.GameScreenEffectManager o = new Client.GameScreenEffectManager();
				LuaManager.Push(L, o);
				return 1;
			}
			
		    // luaL_error raises a Lua error instead of returning normally; the return 0 after it
		    // only gives the C# method a value.
		    LuaDLL.luaL_error(L, "New object failed, arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
		    LuaManager.Push(L, typeof(Client.GameScreenEffectManager));
			return 1;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DisableScreenFade(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // The argument count picks the overload: one argument, the object alone, calls
		    // DisableScreenFade(), and two also pass a Color read from slot 2.
		    if (count == 1)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        arg0.DisableScreenFade();
		        // Returning 0 tells Lua the call produced no results.
		        return 0;
		    }
			else if (count == 2)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        UnityEngine.Color arg1 = LuaManager.GetColor(L, 2);
		        arg0.DisableScreenFade(arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "DisableScreenFade invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EnableRoleCreateRadialBlur(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 2)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        bool arg1 = LuaManager.GetBoolean(L, 2);
		        arg0.EnableRoleCreateRadialBlur(arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "EnableRoleCreateRadialBlur invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int EnableScreenFade(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // Needs four slots: the object, two colors and a number, which is cast to float before
		    // the call.
		    if (count == 4)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        UnityEngine.Color arg1 = LuaManager.GetColor(L, 2);
		        UnityEngine.Color arg2 = LuaManager.GetColor(L, 3);
		        float arg3 = (float)LuaManager.GetNumber(L, 4);
		        arg0.EnableScreenFade(arg1, arg2, arg3);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "EnableScreenFade invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ScreenFadeIn(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 2)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        float arg1 = (float)LuaManager.GetNumber(L, 2);
		        arg0.ScreenFadeIn(arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "ScreenFadeIn invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ScreenFadeOut(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    if (count == 2)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        float arg1 = (float)LuaManager.GetNumber(L, 2);
		        arg0.ScreenFadeOut(arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "ScreenFadeOut invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SetRoleMovingVignettingParam(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // Slots 2 and 3 are both cast to float and passed in that order.
		    if (count == 3)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        float arg1 = (float)LuaManager.GetNumber(L, 2);
		        float arg2 = (float)LuaManager.GetNumber(L, 3);
		        arg0.SetRoleMovingVignettingParam(arg1, arg2);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "SetRoleMovingVignettingParam invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int Update(IntPtr L)
		{
		    int count = LuaDLL.lua_gettop(L);
		    
		    // Like ScreenFadeIn and ScreenFadeOut, Update needs exactly the object and one number;
		    // a dot call leaves only one slot and raises the count error.
		    if (count == 2)
		    {
		        Client.GameScreenEffectManager arg0 = (Client.GameScreenEffectManager)LuaManager.GetNetObject(L, 1);
		        float arg1 = (float)LuaManager.GetNumber(L, 2);
		        arg0.Update(arg1);
		        return 0;
		    }
			
		    LuaDLL.luaL_error(L, "Update invalid arguments count: " + count);
		    return 0;
		}
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Instance(IntPtr L)
		{
		    // Pushes the current static Instance as one result; no argument count is checked, so
		    // extra arguments are ignored.
		    LuaManager.Push(L, Client.GameScreenEffectManager.Instance);
		    return 1;
		}
	}
}
