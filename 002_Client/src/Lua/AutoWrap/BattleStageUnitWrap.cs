/*
 * Exposes BattleStageUnit to Lua scripts. Register passes LuaManager.RegisterLib a table of method
 * callbacks and a table of property getter and setter pairs, under the full type name, with
 * ClientStageUnit given as the base type. Each callback is a static function that receives the Lua
 * state, reads the target unit from stack slot 1, calls the matching member, pushes any result and
 * returns how many values it pushed. Method callbacks check the argument count with lua_gettop and
 * raise a Lua error on a mismatch, while property callbacks raise one when slot 1 is nil. The
 * class keeps no state, so every callback works only through the Lua stack.
 */
namespace Lua.AutoWrap {
    using System;
    using LuaInterface;

    /// <summary>
    /// Provides Lua wrapper for BattleStageUnit.
    /// </summary>
    public class BattleStageUnitWrap {

        /// <summary>
        /// The public parameterless constructor does nothing, because every member that Lua uses is
        /// static and registration needs no instance.
        /// </summary>
        public BattleStageUnitWrap() {
        }

        /// <summary>
        /// Registers Lua bindings for BattleStageUnit.
        /// </summary>
        public static void Register(IntPtr L) {
            // Each entry pairs the name that Lua scripts call with the static callback below that
            // serves it; a new entry needs a matching callback with the MonoPInvokeCallback
            // attribute.
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("AddDeadSkill", AddDeadSkill),
                new LuaMethod("GetModel", GetModel),
                new LuaMethod("HasSkillID", HasSkillID),
                new LuaMethod("Suicide", Suicide)
            };

            // Each entry gives a property name, a getter and a setter. A null getter makes the
            // field write-only, as for ChangeCampDuration, and a null setter makes it read-only,
            // as for TitleHeight, IsDead, ClientCharacter, AffixIDs and the skill lists. Turning a
            // null into a callback means adding the matching get_ or set_ method below.
            LuaField[] fields = new LuaField[] {
                new LuaField("Visible", get_Visible, set_Visible),
                new LuaField("IsNativeInThisClient", get_IsNativeInThisClient, set_IsNativeInThisClient),
                new LuaField("HitWithOthers", get_HitWithOthers, set_HitWithOthers),
                new LuaField("TitleHeight", get_TitleHeight, null),
                new LuaField("IsDead", get_IsDead, null),
                new LuaField("CategorizedSkillList", get_CategorizedSkillList, null),
                new LuaField("IsAggressive", get_IsAggressive, set_IsAggressive),
                new LuaField("ClientCharacter", get_ClientCharacter, null),
                new LuaField("ChangeCampDuration", null, set_ChangeCampDuration),
                new LuaField("NormalSkillList", get_NormalSkillList, null),
                new LuaField("NormalSkillLevel", get_NormalSkillLevel, null),
                new LuaField("SpecialSkillList", get_SpecialSkillList, null),
                new LuaField("SpecialSkillLevelList", get_SpecialSkillLevelList, null),
                new LuaField("InheritSkillList", get_InheritSkillList, null),
                new LuaField("AffixSkillList", get_AffixSkillList, null),
                new LuaField("GMSkillList", get_GMSkillList, null),
                new LuaField("AffixIDs", get_AffixIDs, null),
                new LuaField("InvisibleFromAI", get_InvisibleFromAI, set_InvisibleFromAI)
            };

            // The string is the name Lua sees, the Type ties that name to BattleStageUnit objects,
            // and ClientStageUnit is passed as the base type; renaming the C# class or its
            // namespace means updating both the string and the typeof.
            LuaManager.RegisterLib(L, "Client.StageUnits.BattleStageUnit", typeof(global::Client.StageUnits.BattleStageUnit), methods, fields, typeof(global::Client.StageUnits.ClientStageUnit));
        }

        /// <summary>
        /// Prevent Lua code from calling the default constructor: BattleStageUnit()
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            // luaL_error raises a Lua error with this message, so a script that calls New on this
            // class fails instead of creating a unit.
            LuaDLL.luaL_error(L, "This class does not contain any constructor for script!");

            // The 0 tells Lua that no results were pushed, and it also meets the int return type
            // that LuaCSFunction requires.
            return 0;
        }

        /// <summary>
        /// Required for all Lua wrapper classes. Gets the class type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            // Pushes the Type object itself, so scripts can get the C# type of BattleStageUnit;
            // returning 1 tells Lua that one value was pushed.
            LuaManager.Push(L, typeof(global::Client.StageUnits.BattleStageUnit));

            return 1;
        }

        /// <summary>
        /// Forwards a call such as unit:AddDeadSkill(skill) to the C# method. Colon syntax puts the
        /// unit in slot 1 and the SkillItem in slot 2, so a valid call leaves exactly two values on
        /// the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int AddDeadSkill(IntPtr L) {
            // On entry, lua_gettop gives the number of values on the stack, which is the argument
            // count including self.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2) {
                global::Client.StageUnits.BattleStageUnit obj = (global::Client.StageUnits.BattleStageUnit)LuaManager.GetNetObject(L, 1);
                // Argument 2 is cast to Metadata.SkillItem; a non-null value of another type makes
                // the cast throw InvalidCastException instead of raising a Lua error.
                global::Metadata.SkillItem arg0 = (global::Metadata.SkillItem)LuaManager.GetNetObject(L, 2);
                obj.AddDeadSkill(arg0);
                // AddDeadSkill returns nothing, so zero results are reported to Lua.
                return 0;
            }
            else {
                // The count is appended with no separator, so a call with three values gives a
                // message that ends in "AddDeadSkill3".
                LuaDLL.luaL_error(L, "Invalid arguments to method: Client.StageUnits.BattleStageUnit.AddDeadSkill" + count);
                return 0;
            }
        }

        /// <summary>
        /// Called as unit:GetModel() with only self on the stack; the Unique.Model that comes back
        /// goes through LuaManager.Push, and returning 1 makes it the single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetModel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                global::Client.StageUnits.BattleStageUnit obj = (global::Client.StageUnits.BattleStageUnit)LuaManager.GetNetObject(L, 1);
                global::Unique.Model o = obj.GetModel();
                LuaManager.Push(L, o);

                return 1;
            }
            else {
                // Any count other than 1 lands here, such as a call that passes an extra argument.
                LuaDLL.luaL_error(L, "Invalid arguments to method: Client.StageUnits.BattleStageUnit.GetModel" + count);
                return 0;
            }
        }

        /// <summary>
        /// Takes self and one numeric skill ID. For example, unit:HasSkillID(5) leaves two values
        /// on the stack, passes 5 to the C# method as an Int32 and pushes true or false.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int HasSkillID(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2) {
                global::Client.StageUnits.BattleStageUnit obj = (global::Client.StageUnits.BattleStageUnit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Boolean o = obj.HasSkillID(arg0);
                // lua_pushboolean hands scripts a native Lua boolean that they can test directly
                // in a condition.
                LuaDLL.lua_pushboolean(L, o);

                return 1;
            }
            else {
                LuaDLL.luaL_error(L, "Invalid arguments to method: Client.StageUnits.BattleStageUnit.HasSkillID" + count);
                return 0;
            }
        }

        /// <summary>
        /// Suicide takes nothing beyond self and gives no result, which is why the count is checked
        /// against 1 and the method returns 0.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int Suicide(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1) {
                global::Client.StageUnits.BattleStageUnit obj = (global::Client.StageUnits.BattleStageUnit)LuaManager.GetNetObject(L, 1);
                obj.Suicide();
                return 0;
            }
            else {
                LuaDLL.luaL_error(L, "Invalid arguments to method: Client.StageUnits.BattleStageUnit.Suicide" + count);
                return 0;
            }
        }

        /// <summary>
        /// Property getters read the object from slot 1 without checking the stack size, then push
        /// the property value and return 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_Visible(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            // A nil receiver raises a Lua error that names the property; a non-null object of
            // another type fails at the cast below with InvalidCastException instead.
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index Visible on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.Visible);

            return 1;
        }

        /// <summary>
        /// Setters read the new value from slot 3, since slot 2 holds the field name when a field
        /// is assigned; GetBoolean converts that value for the bool property.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_Visible(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index Visible on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            self.Visible = LuaManager.GetBoolean(L, 3);

            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_IsNativeInThisClient(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index IsNativeInThisClient on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.IsNativeInThisClient);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_IsNativeInThisClient(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index IsNativeInThisClient on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // The wrapper checks nothing beyond the nil receiver, so whatever GetBoolean returns
            // is written straight to the unit.
            self.IsNativeInThisClient = LuaManager.GetBoolean(L, 3);

            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_HitWithOthers(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index HitWithOthers on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.HitWithOthers);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_HitWithOthers(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index HitWithOthers on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            self.HitWithOthers = LuaManager.GetBoolean(L, 3);

            return 0;
        }

        /// <summary>
        /// TitleHeight is registered with a null setter, so scripts can read it but cannot assign
        /// it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_TitleHeight(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index TitleHeight on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.TitleHeight);

            return 1;
        }

        /// <summary>
        /// IsDead has only a getter here, so Lua can observe the flag but cannot set it through
        /// this wrapper.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_IsDead(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index IsDead on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.IsDead);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_CategorizedSkillList(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index CategorizedSkillList on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // The generic Push is called with CategorizedSkill as its type argument, which fixes
            // the element type for the push instead of leaving the overload to be chosen from the
            // property's static type.
            LuaManager.Push<global::Client.StageUnits.CategorizedSkill>(L, self.CategorizedSkillList);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_IsAggressive(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index IsAggressive on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.IsAggressive);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_IsAggressive(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index IsAggressive on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // Same slot layout as the other setters: the unit is in slot 1 and the new boolean in
            // slot 3.
            self.IsAggressive = LuaManager.GetBoolean(L, 3);

            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_ClientCharacter(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index ClientCharacter on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.ClientCharacter);

            return 1;
        }

        /// <summary>
        /// ChangeCampDuration is write-only, because its field entry has no getter; scripts can
        /// assign it, but no getter exists to read it back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_ChangeCampDuration(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index ChangeCampDuration on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // The Lua number in slot 3 is cast to float to match the property's type before it is
            // stored.
            self.ChangeCampDuration = (float)LuaManager.GetNumber(L, 3);

            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_NormalSkillList(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index NormalSkillList on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // NormalSkillList and the list getters that follow have no setters, so Lua can read
            // the list object the property returns but cannot replace it.
            LuaManager.Push(L, self.NormalSkillList);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_NormalSkillLevel(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index NormalSkillLevel on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // NormalSkillLevel is also read-only; its value is pushed through the same
            // LuaManager.Push path as the lists.
            LuaManager.Push(L, self.NormalSkillLevel);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_SpecialSkillList(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index SpecialSkillList on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.SpecialSkillList);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_SpecialSkillLevelList(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index SpecialSkillLevelList on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.SpecialSkillLevelList);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_InheritSkillList(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index InheritSkillList on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.InheritSkillList);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_AffixSkillList(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index AffixSkillList on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.AffixSkillList);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_GMSkillList(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index GMSkillList on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.GMSkillList);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_AffixIDs(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index AffixIDs on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // AffixIDs is read-only and pushes whatever the property currently returns.
            LuaManager.Push(L, self.AffixIDs);

            return 1;
        }

        /// <summary>
        /// InvisibleFromAI is the last entry in the field table and one of the few that has both a
        /// getter and a setter.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_InvisibleFromAI(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index InvisibleFromAI on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            LuaManager.Push(L, self.InvisibleFromAI);

            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_InvisibleFromAI(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
                LuaDLL.luaL_error(L, "attempt to index InvisibleFromAI on a nil value");
            }
            global::Client.StageUnits.BattleStageUnit self = (global::Client.StageUnits.BattleStageUnit)obj;
            // As in the other boolean setters, slot 3 holds the assigned value, and GetBoolean
            // converts it before it is stored on the unit.
            self.InvisibleFromAI = LuaManager.GetBoolean(L, 3);

            return 0;
        }
    }
}
