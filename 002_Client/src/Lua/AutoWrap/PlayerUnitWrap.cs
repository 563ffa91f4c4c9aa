/*
 * Exposes the game's player battle unit to Lua scripts as the class
 * "Client.StageUnits.PlayerUnit". Register builds one table of callable methods and one of
 * property accessors and hands both to LuaManager with BattleStageUnit as the base type. Each
 * callback follows the same stack protocol: check the argument count with lua_gettop, read the
 * instance from slot 1, call into the C# object, push any result and return how many values were
 * pushed. Setters take the new value from slot 3 because a Lua assignment passes the object, the
 * key and then the value.
 */
using System;
using Lua;
using UnityEngine;

namespace Lua.AutoWrap {
    public class PlayerUnitWrap
    {
        public PlayerUnitWrap()
        {
        }

        /// <summary>
        /// Must run against a live Lua state before any script touches PlayerUnit. Otherwise the
        /// name, its methods and its fields are unknown to Lua.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs the name Lua scripts call with the static callback that runs.
            // Adding a callback below has no effect from Lua until it is listed here.
            LuaMethod[] methods = new LuaMethod[] {
                    new LuaMethod("New", new LuaInterface.LuaCSFunction(PlayerUnitWrap.New)),
                    new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(PlayerUnitWrap.GetClassType)),
                    new LuaMethod("Destroy", new LuaInterface.LuaCSFunction(PlayerUnitWrap.Destroy)),
                    new LuaMethod("GetPetByOrderType", new LuaInterface.LuaCSFunction(PlayerUnitWrap.GetPetByOrderType)),
                    new LuaMethod("GetPetByTeam", new LuaInterface.LuaCSFunction(PlayerUnitWrap.GetPetByTeam)),
                    new LuaMethod("GoDie", new LuaInterface.LuaCSFunction(PlayerUnitWrap.GoDie)),
                    new LuaMethod("ImBack", new LuaInterface.LuaCSFunction(PlayerUnitWrap.ImBack)),
                    new LuaMethod("ResetPetAutoSwitch", new LuaInterface.LuaCSFunction(PlayerUnitWrap.ResetPetAutoSwitch)),
            };
            
            
            // A null setter makes a field read-only from Lua, which applies to TitleHeight,
            // player, type and pit. Lua names are case-sensitive, so autoFight (a TreeTicker) and
            // AutoFight (a boolean) are separate entries.
            LuaField[] fields = new LuaField[] {
                    new LuaField("autoFight", new LuaInterface.LuaCSFunction(PlayerUnitWrap.get_autoFight), new LuaInterface.LuaCSFunction(PlayerUnitWrap.set_autoFight)),
                    new LuaField("cyberFight", new LuaInterface.LuaCSFunction(PlayerUnitWrap.get_cyberFight), new LuaInterface.LuaCSFunction(PlayerUnitWrap.set_cyberFight)),
                    new LuaField("TitleHeight", new LuaInterface.LuaCSFunction(PlayerUnitWrap.get_TitleHeight), null),
                    new LuaField("AutoFight", new LuaInterface.LuaCSFunction(PlayerUnitWrap.get_AutoFight), new LuaInterface.LuaCSFunction(PlayerUnitWrap.set_AutoFight)),
                    new LuaField("player", new LuaInterface.LuaCSFunction(PlayerUnitWrap.get_player), null),
                    new LuaField("type", new LuaInterface.LuaCSFunction(PlayerUnitWrap.get_type), null),
                    new LuaField("pit", new LuaInterface.LuaCSFunction(PlayerUnitWrap.get_pit), null),
            };
            
            // Passing BattleStageUnit as the base type gives Lua a parent class for PlayerUnit, so
            // members not listed here are looked up there.
            LuaManager.RegisterLib(L, "Client.StageUnits.PlayerUnit", typeof(Client.StageUnits.PlayerUnit), methods, fields, typeof(Client.StageUnits.BattleStageUnit));
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which here is the number of
            // arguments Lua passed in.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            
            // A constructor call with any argument at all is rejected, so New(x) from Lua fails
            // instead of ignoring x.
            if (count == 0)
            {
                Client.StageUnits.PlayerUnit obj = new Client.StageUnits.PlayerUnit();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // luaL_error raises a Lua error and does not return in the standard Lua C API, so
                // the following return is not reached there. The count is appended with no
                // separator, so two arguments give the message "invalid arguments to method:
                // New2".
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: New" + count);
                return 0;
            }
        }
        
        /// <summary>
        /// Ignores its arguments and always pushes the System.Type of PlayerUnit, one return value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.StageUnits.PlayerUnit));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int Destroy(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                // Slot 1 holds the receiver, which is the object written before the colon in a Lua
                // call such as unit:Destroy(). The cast throws if that value is not a PlayerUnit.
                Client.StageUnits.PlayerUnit obj = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                
                obj.Destroy();
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.PlayerUnit.Destroy" + count);
                return 0;
            }
        }

        /// <summary>
        /// Expects the receiver and one numeric order type, and returns one value, the matching
        /// unit, typed here as a StageUnit.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetPetByOrderType(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.PlayerUnit obj = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                // Lua numbers arrive as doubles, so the value is truncated to int before it
                // becomes the enum. A call with 2.7 therefore looks up order type 2.
                Metadata.PetOrderType a1 = (Metadata.PetOrderType)(int)LuaManager.GetNumber(L, 2);
                
				Unique.StageUnits.StageUnit o = obj.GetPetByOrderType(a1);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.PlayerUnit.GetPetByOrderType" + count);
                return 0;
            }
        }

        /// <summary>
        /// Expects the receiver plus two integers, three stack values in all. The result is typed
        /// as a PetUnit, unlike GetPetByOrderType.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetPetByTeam(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            
            if (count == 3)
            {
                Client.StageUnits.PlayerUnit obj = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                // Both arguments are truncated toward zero as ints, so -1.5 becomes -1. They are
                // passed on in the order Lua gave them.
                int a1 = (int)LuaManager.GetNumber(L, 2);
                int a2 = (int)LuaManager.GetNumber(L, 3);
                
				// The result is pushed as returned, so whatever PetUnit or value GetPetByTeam
				// yields is what the Lua caller receives.
				Client.StageUnits.PetUnit o = obj.GetPetByTeam(a1, a2);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.PlayerUnit.GetPetByTeam" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes only the receiver and pushes nothing, so a Lua call to GoDie has no return values.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GoDie(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.PlayerUnit obj = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                
                obj.GoDie();
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.PlayerUnit.GoDie" + count);
                return 0;
            }
        }

        /// <summary>
        /// Same one-argument shape as GoDie. Only the receiver is read, and nothing is returned to
        /// Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int ImBack(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.PlayerUnit obj = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                
                obj.ImBack();
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.PlayerUnit.ImBack" + count);
                return 0;
            }
        }

        /// <summary>
        /// Same one-argument shape. Extra arguments are not ignored but make the call fail with an
        /// argument-count error.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int ResetPetAutoSwitch(IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.PlayerUnit obj = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                
                obj.ResetPetAutoSwitch();
                return 0;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.PlayerUnit.ResetPetAutoSwitch" + count);
                return 0;
            }
        }

        /// <summary>
        /// Property getter reached when Lua reads unit.autoFight. Slot 1 is the indexed object and
        /// slot 2 the key.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_autoFight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			// Guards against reading through a nil or unresolved object. The error stops the call
			// before the cast below can run.
			if (obj == null) 
			{ 
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index autoFight on a nil value"); 
			}
			
			// A non-null object of another type makes this cast throw an InvalidCastException
			// instead of raising a Lua error.
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
			LuaManager.Push(L, ret.autoFight);
            return 1;
        }

        /// <summary>
        /// Property setter reached when Lua assigns unit.autoFight. The stack holds the object, the
        /// key and the new value, in that order.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_autoFight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index autoFight on a nil value");
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
            // The value is cast to TreeTicker, so assigning any other object type from Lua throws
            // at this cast.
            ret.autoFight = (Unique.AIEngine.Planners.TreeTicker)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Returns the CyberActionTicker held by the unit, one value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_cyberFight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null) 
			{ 
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cyberFight on a nil value"); 
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
			LuaManager.Push(L, ret.cyberFight);
            return 1;
        }

        /// <summary>
        /// Assigns the unit's CyberActionTicker. Like set_autoFight, it reads the value from slot
        /// 3.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_cyberFight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cyberFight on a nil value");
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
            // Casting here means a Lua value that is not a CyberActionTicker fails at this
            // assignment.
            ret.cyberFight = (Client.BattleSync.CyberActionTicker)LuaManager.GetNetObject(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only from Lua. No setter was registered for TitleHeight, so only this getter can
        /// reach it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_TitleHeight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null) 
			{ 
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index TitleHeight on a nil value"); 
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
			LuaManager.Push(L, ret.TitleHeight);
            return 1;
        }

        /// <summary>
        /// Reads the boolean AutoFight property. It is separate from the lowercase autoFight ticker
        /// field.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_AutoFight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null) 
			{ 
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index AutoFight on a nil value"); 
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
			LuaManager.Push(L, ret.AutoFight);
            return 1;
        }

        /// <summary>
        /// Writes the boolean AutoFight property from the third stack slot.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_AutoFight(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null)
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index AutoFight on a nil value");
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
            // GetBoolean converts the Lua value in slot 3 to a C# bool before it is stored.
            ret.AutoFight = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        /// <summary>
        /// Read-only accessor that pushes the unit's player member as one value.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_player(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null) 
			{ 
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index player on a nil value"); 
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
			LuaManager.Push(L, ret.player);
            return 1;
        }

        /// <summary>
        /// Read-only accessor for the unit's type member. Lua can read it but has no registered way
        /// to set it.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_type(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null) 
			{ 
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value"); 
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
			LuaManager.Push(L, ret.type);
            return 1;
        }

        /// <summary>
        /// Read-only accessor for the unit's pit member. It follows the same nil check and cast as
        /// the other getters.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_pit(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            
			if (obj == null) 
			{ 
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index pit on a nil value"); 
			}
			
			Client.StageUnits.PlayerUnit ret = (Client.StageUnits.PlayerUnit)obj;
			LuaManager.Push(L, ret.pit);
            return 1;
        }
    }
}
