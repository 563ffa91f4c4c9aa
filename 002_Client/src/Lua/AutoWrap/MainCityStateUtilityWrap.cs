/*
 * Exposes Client.InGameFSM.MainCityStateUtility to Lua under the name
 * "Client.InGameFSM.MainCityStateUtility". Register builds tables of method and field callbacks
 * and hands them to LuaManager.RegisterLib. Each callback reads its arguments off the Lua stack,
 * casts them to the managed types, forwards the call, and returns how many results it pushed.
 * Overloads are chosen only by argument count. A count with no matching branch raises "No Matched
 * Overload < n". The static Instance property can be read and written, while IsEnterMainCityState
 * is read-only per object.
 */
#region Head
using System;
using System.Collections.Generic;
using Lua;

using Client;
using Client.Animation;
using Client.Chat;
using Client.GameFSM;
using LanraRel;
using LanraRel.Bean;
using Client.InGameFSM;
using Client.BattleFSM;
using Client.Character;
using System.Collections.Generic;
#endregion

namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds no state; every member that does work is a static callback that works on the Lua stack
    /// passed in as L.
    /// </summary>
    public class MainCityStateUtilityWrap
	{
		public MainCityStateUtilityWrap() 
        {
        }

	    /// <summary>
	    /// Must run against a Lua state before scripts use the class. Otherwise the name
	    /// "Client.InGameFSM.MainCityStateUtility" is not bound there.
	    /// </summary>
	    public static void Register(IntPtr L) 
	    {
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]{
            new LuaMethod("New", New),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("CheckCreateMonumentPlayers", CheckCreateMonumentPlayers),
			new LuaMethod("ClearBattlePareners", ClearBattlePareners),
			new LuaMethod("DestoryUI", DestoryUI),
			new LuaMethod("OnEnter", OnEnter),
			new LuaMethod("OnExit", OnExit),
			new LuaMethod("RecreateMainCityStatue", RecreateMainCityStatue),
			new LuaMethod("Tick", Tick),

            };

            Lua.LuaField[] fields = new Lua.LuaField[]{
			new LuaField("Instance", get_Instance, set_Instance),
			new LuaField("IsEnterMainCityState", get_IsEnterMainCityState, null),

            };

            // A null setter in the fields table makes IsEnterMainCityState read-only from Lua.
            Lua.LuaManager.RegisterLib(L, "Client.InGameFSM.MainCityStateUtility", typeof(Client.InGameFSM.MainCityStateUtility), methods, fields, typeof(object));
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int New(IntPtr L)
        {
            // lua_gettop gives the number of arguments Lua passed, and that count alone picks the
            // constructor branch.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 0)
			{
				Client.InGameFSM.MainCityStateUtility managedResult = new Client.InGameFSM.MainCityStateUtility();
                Lua.LuaManager.Push(L, managedResult);
                return 1;
			}
            else
			{
                // luaL_error raises a Lua error, and the message carries the count, so two
                // arguments give "No Matched Overload < 2".
                LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
                return 0;
			}
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Client.InGameFSM.MainCityStateUtility));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        static int CheckCreateMonumentPlayers(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

                // CheckCreateMonumentPlayers is static, so no instance sits in slot 1. With zero
                // arguments the parameterless overload is called; with one, that argument is the
                // player.
                if (count == 0)
                {
                    Client.InGameFSM.MainCityStateUtility.CheckCreateMonumentPlayers();
                    return 0;
                }                
                else if (count == 1)
                {
                    // The object in slot 1 is cast to HostPlayer, so a value of any other managed
                    // type fails at this cast.
                    Client.Character.HostPlayer player = (Client.Character.HostPlayer)Lua.LuaManager.GetNetObject(L, 1);
                    Client.InGameFSM.MainCityStateUtility.CheckCreateMonumentPlayers(player);
                    return 0;
                }  
            
            LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
            return 0;
            
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int ClearBattlePareners(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Instance methods expect the object itself in slot 1, as a Lua colon call supplies
            // it, so this zero-parameter method needs a count of exactly 1.
            if (count == 1)
			{
				Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 1);
				obj.ClearBattlePareners();
				return 0;
			}
            
			LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int DestoryUI(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1)
			{
				Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 1);
				obj.DestoryUI();
				return 0;
			}
            
			LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int OnEnter(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
			{
				Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 1);
				// The Lua number is cast straight to InGameSubStateType, so Lua passes the enum's
				// numeric value, e.g. 2 selects the member whose value is 2.
				Client.GameFSM.InGameSubStateType arg0 = (Client.GameFSM.InGameSubStateType)Lua.LuaManager.GetNumber(L, 2);
				obj.OnEnter(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 1);
				Client.GameFSM.InGameSubStateType arg0 = (Client.GameFSM.InGameSubStateType)Lua.LuaManager.GetNumber(L, 2);
				// Only a third argument on the stack selects the two-parameter OnEnter; with two
				// arguments the one-parameter overload runs instead.
				bool arg1 = Lua.LuaManager.GetBoolean(L, 3);
				obj.OnEnter(arg0,arg1);
				return 0;
			}
            
			LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int OnExit(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
			{
				Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 1);
				Client.GameFSM.InGameSubStateType arg0 = (Client.GameFSM.InGameSubStateType)Lua.LuaManager.GetNumber(L, 2);
				obj.OnExit(arg0);
				return 0;
			}
            
			LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int RecreateMainCityStatue(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
			{
				Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 1);
				// Slot 2 must hold a managed List<LuaRoleShowInfo> object, since the value is cast
				// to that exact type.
				System.Collections.Generic.List<Client.BattleFSM.LuaRoleShowInfo> arg0 = (System.Collections.Generic.List<Client.BattleFSM.LuaRoleShowInfo>)Lua.LuaManager.GetNetObject(L, 2);
				obj.RecreateMainCityStatue(arg0);
				return 0;
			}
            
			LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int Tick(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
			{
				Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 1);
				// The Lua number is narrowed to float before being passed as the Tick argument.
				float arg0 = (float)Lua.LuaManager.GetNumber(L, 2);
				obj.Tick(arg0);
				return 0;
			}
            
			LuaInterface.LuaDLL.luaL_error(L, "No Matched Overload" + " < " + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_Instance(IntPtr L)
        {
            // Reads the static Instance, so no object argument is checked.
            Lua.LuaManager.Push(L, Client.InGameFSM.MainCityStateUtility.Instance);
			return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int set_Instance(IntPtr L)
        {
            // The new value is taken from slot 3, where a Lua field assignment puts the assigned
            // value after the object and the key.
            Client.InGameFSM.MainCityStateUtility.Instance = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static int get_IsEnterMainCityState(IntPtr L)
        {
            // Unlike the instance methods above, this getter checks slot 1 for null and raises a
            // Lua error instead of calling through it.
            Client.InGameFSM.MainCityStateUtility obj = (Client.InGameFSM.MainCityStateUtility)Lua.LuaManager.GetLuaObject(L, 1);
			if (obj == null) 
			{
				return LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsEnterMainCityState on a nil value");
			}
            Lua.LuaManager.Push(L, obj.IsEnterMainCityState);
            return 1;
        }
	}
}
