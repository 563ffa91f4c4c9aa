/*
 * Exposes Client.Character.NPC to Lua scripts under the name "Client.Character.NPC". Register
 * builds a method table and a table of getter/setter pairs, then hands both to
 * LuaManager.RegisterLib with Character as the parent type. Each callback follows the same path.
 * It reads how many values Lua passed, takes the NPC and any arguments off the stack through
 * LuaManager, and calls the matching C# member. It then pushes the result and returns the number
 * of values left for Lua. Instance calls always find the NPC in stack slot 1. Setters read the new
 * value from slot 3.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    // -- 
    // -- Client.Character.NPC
    // -- 
    public class NPCWrap
    {
        public NPCWrap()
        {
            // class Client.Character.NPC<Client.Character.Character>
        }


        /// <summary>
        /// Must run on a live Lua state before any script uses Client.Character.NPC. The strings in
        /// these tables are the names scripts call, so renaming an entry changes the script API
        /// without touching the C# member behind it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each entry pairs a Lua-visible name with a static callback; NEW and GET_CLASS_TYPE
            // take their names from Global constants instead of literals.
            LuaMethod[] methods = 
            {
                new LuaMethod(Global.NEW, New), 
                new LuaMethod(Global.GET_CLASS_TYPE, GetClassType), 
                new LuaMethod("Damage", Damage), 
                new LuaMethod("GetRelationship", GetRelationship), 
                new LuaMethod("GetSkillParticipantType", GetSkillParticipantType), 
                new LuaMethod("GetTemplateID", GetTemplateID), 
                new LuaMethod("GetVariableValue", GetVariableValue), 
                new LuaMethod("LoadModel", LoadModel), 
                new LuaMethod("Tick", Tick), 
                new LuaMethod("Transform", Transform), 
            };


            // A null setter leaves MonsterType and IsCollectable readable but not assignable from
            // Lua; the other three fields get both directions.
            LuaField[] fields = 
            {
                new LuaField("MonsterType", get_MonsterType, null), 
                new LuaField("IsCollectable", get_IsCollectable, null), 
                new LuaField("TemplateData", get_TemplateData, set_TemplateData), 
                new LuaField("Level", get_Level, set_Level), 
                new LuaField("GainData", get_GainData, set_GainData), 
            };

            // Character is passed as the parent type, which is what links NPC to its base-class
            // registration inside LuaManager.
            LuaManager.RegisterLib(L, "Client.Character.NPC", typeof(global::Client.Character.NPC), methods, fields, typeof(global::Client.Character.Character));
        }


        // NPC()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop returns how many values Lua passed. The constructor accepts none, so
            // NPC.New() succeeds, while NPC:New() passes the table itself and fails with count 1
            // in the message.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                global::Client.Character.NPC obj = new global::Client.Character.NPC();
                // Push wraps the new NPC for Lua; returning 1 tells Lua that one result sits on
                // the stack.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.New, " + count );
                return 0;
            }
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // No argument check is made: whatever Lua passed is ignored and the System.Type of NPC
            // is pushed as the single result.
            LuaManager.Push(L, typeof(global::Client.Character.NPC));
            return 1;
        }

        // System.Void Damage(Unique.Skill.DamageInfo)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Damage(IntPtr L)
        {
            // Instance methods count the receiver too. npc:Damage(info) puts npc in slot 1 and
            // info in slot 2, giving count 2. npc.Damage(info) with a dot gives count 1 and takes
            // the error branch.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                // The explicit casts throw InvalidCastException when a slot holds a non-null
                // object of another .NET type.
                global::Unique.Skill.DamageInfo arg0 = (global::Unique.Skill.DamageInfo)LuaManager.GetNetObject(L, 2);
                obj.Damage(arg0);
                // Damage is void, so nothing is pushed and 0 results are reported to Lua.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.Damage, " + count );
                return 0;
            }
        }


        // Unique.Relationship GetRelationship()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetRelationship(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                global::Unique.Relationship ret = obj.GetRelationship();
                // The enum crosses to Lua as its integer value, so scripts must compare it against
                // numbers, not enum names.
                LuaDLL.lua_pushnumber(L, (int)ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.GetRelationship, " + count );
                return 0;
            }
        }


        // System.Int32 GetSkillParticipantType()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetSkillParticipantType(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                // Only the receiver is expected, so npc:GetSkillParticipantType() has count 1 and
                // its int result comes back as a Lua number.
                System.Int32 ret = obj.GetSkillParticipantType();
                LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.GetSkillParticipantType, " + count );
                return 0;
            }
        }


        // System.Int32 GetTemplateID()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetTemplateID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                System.Int32 ret = obj.GetTemplateID();
                LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.GetTemplateID, " + count );
                return 0;
            }
        }


        // System.Single GetVariableValue(System.String)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetVariableValue(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                // The variable key is read from slot 2 as a string. The float result is widened to
                // a Lua number when pushed, so scripts may see extra decimal digits from float
                // rounding.
                System.String arg0 = LuaManager.GetString(L, 2);
                System.Single ret = obj.GetVariableValue(arg0);
                LuaDLL.lua_pushnumber(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.GetVariableValue, " + count );
                return 0;
            }
        }


        // System.Void LoadModel()
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int LoadModel(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                obj.LoadModel();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.LoadModel, " + count );
                return 0;
            }
        }


        // System.Void Tick(System.Single)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Tick(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                // Lua numbers are doubles and are narrowed to float here, so a script delta of 0.1
                // reaches Tick as the nearest float, not exactly 0.1.
                System.Single arg0 = (float)LuaManager.GetNumber(L, 2);
                obj.Tick(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.Tick, " + count );
                return 0;
            }
        }


        // System.Void Transform(System.Boolean)
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Transform(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                global::Client.Character.NPC obj = (global::Client.Character.NPC)LuaManager.GetNetObject(L, 1);
                // The flag is read from slot 2. Slot 1 is still the NPC, so npc:Transform(true) is
                // the expected call form.
                System.Boolean arg0 = LuaManager.GetBoolean(L, 2);
                obj.Transform(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.Character.NPC.Transform, " + count );
                return 0;
            }
        }


        //  MonsterType
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_MonsterType(IntPtr L)
        {
            // Field getters read the receiver with GetLuaObject and null-check it before the cast.
            // Reading a field off nil then reports a field-specific message such as "attempt to
            // index MonsterType on a nil value".
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index MonsterType on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            // As with GetRelationship, the enum is pushed as its integer value.
            LuaManager.Push(L, (int)obj.MonsterType);
            return 1;
        }


        //  System.Boolean IsCollectable
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_IsCollectable(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsCollectable on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            // The bool goes through LuaManager.Push, unlike the method callbacks, which call
            // lua_pushboolean directly.
            LuaManager.Push(L, obj.IsCollectable);
            return 1;
        }


        //  Metadata.NPCTemplate TemplateData
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_TemplateData(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index TemplateData on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            LuaManager.Push(L, obj.TemplateData);
            return 1;
        }
        
        
        //  Metadata.NPCTemplate TemplateData
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_TemplateData(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index TemplateData on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            // Setters take the new value from slot 3 and leave slot 2 unread, so the caller must
            // place the value third. Reading slot 2 here would assign the wrong stack value.
            obj.TemplateData = (Metadata.NPCTemplate)LuaManager.GetNetObject(L, 3);
            return 0;
        }


        //  System.Int32 Level
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_Level(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            // Level is pushed as an int through LuaManager.Push, so scripts read it as a plain
            // number.
            LuaManager.Push(L, obj.Level);
            return 1;
        }
        
        
        //  System.Int32 Level
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_Level(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            // The (int) cast truncates toward zero: assigning 3.9 from Lua stores 3, and -1.5
            // stores -1.
            obj.Level = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }


        //  Metadata.CharacterDataGain GainData
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_GainData(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index GainData on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            LuaManager.Push(L, obj.GainData);
            return 1;
        }
        
        
        //  Metadata.CharacterDataGain GainData
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_GainData(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index GainData on a nil value");
            }

            global::Client.Character.NPC obj = (global::Client.Character.NPC)o;
            // Same slot-3 rule as the other setters. A non-null value that is not a
            // CharacterDataGain fails the cast with InvalidCastException.
            obj.GainData = (Metadata.CharacterDataGain)LuaManager.GetNetObject(L, 3);
            return 0;
        }
    }
}
