/*
 * Exposes the C# type Client.Stock.EquipItemLuaBean to Lua scripts as a library named after that
 * type. Scripts get a constructor, a type query, a conversion method and fourteen fields they can
 * both read and write. Register builds two tables of callbacks and passes them to
 * LuaManager.RegisterLib. After that, Lua calls reach the private static functions below through
 * the native state pointer L. Each callback follows the Lua C function contract: it reads
 * arguments from the stack, pushes any results and returns how many values it pushed. No callback
 * keeps state between calls; each one looks up its target afresh from stack slot 1.
 */
namespace Lua.AutoWrap {
    using System;
    using Lua;
    using LuaInterface;
    
    
    /// <summary>
    /// Holds no instance state: every member that does work is static, so the public constructor
    /// below does nothing.
    /// </summary>
    public class EquipItemLuaBeanWrap {
        
        public EquipItemLuaBeanWrap() {
        }
        
        /// <summary>
        /// Makes the binding visible on the Lua state L, and must run on a state before scripts
        /// there can use these names. Each Lua-visible name is paired with its delegate, so a
        /// rename here changes what scripts must call, and a getter/setter pair must stay together
        /// in one entry.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // Method table, with Lua names on the left and callbacks on the right. Adding a method
            // means writing a callback with the same IntPtr-to-int signature and listing it here.
            Lua.LuaMethod[] regs = new LuaMethod[] {
                    new LuaMethod("New", New),
                    new LuaMethod("GetClassType", GetClassType),
                    new LuaMethod("ToEquipItemBean", ToEquipItemBean)};
            // Field table: every entry supplies both a getter and a setter, so each listed field
            // is readable and writable from Lua. A field of the C# type left out of this array
            // stays invisible to scripts.
            LuaField[] fields = new LuaField[] {
                    new LuaField("star", get_star, set_star),
                    new LuaField("gemInfos", get_gemInfos, set_gemInfos),
                    new LuaField("exp", get_exp, set_exp),
                    new LuaField("mergeLevel", get_mergeLevel, set_mergeLevel),
                    new LuaField("hole", get_hole, set_hole),
                    new LuaField("foodExp", get_foodExp, set_foodExp),
                    new LuaField("randomStat", get_randomStat, set_randomStat),
                    new LuaField("randomAttrs_quality", get_randomAttrs_quality, set_randomAttrs_quality),
                    new LuaField("randomAttrs_attrId", get_randomAttrs_attrId, set_randomAttrs_attrId),
                    new LuaField("randomAttrs_attrValue", get_randomAttrs_attrValue, set_randomAttrs_attrValue),
                    new LuaField("randomAttrs_isRecastingAttr", get_randomAttrs_isRecastingAttr, set_randomAttrs_isRecastingAttr),
                    new LuaField("randomSkills", get_randomSkills, set_randomSkills),
                    new LuaField("combatPower", get_combatPower, set_combatPower),
                    new LuaField("itemLevel", get_itemLevel, set_itemLevel)};
            // The name string is the path scripts use to reach these members. The type argument
            // ties the binding to EquipItemLuaBean, and typeof(object) is passed as the final
            // argument.
            LuaManager.RegisterLib(L, "Client.Stock.EquipItemLuaBean", typeof(Client.Stock.EquipItemLuaBean), regs, fields, typeof(object));
        }
        
        /// <summary>
        /// Lua-facing constructor, which succeeds only when called with no arguments and then
        /// pushes one new instance and returns 1. The MonoPInvokeCallback attribute lets native
        /// code call this static method back under ahead-of-time compilation, and every callback in
        /// this class carries it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            // lua_gettop gives the number of values on the stack, which on entry equals the
            // argument count.
            int count = LuaDLL.lua_gettop(L);
            // Zero is the only accepted count, because the bean is built with its parameterless
            // constructor and takes no initial values from Lua.
            if ((count == 0)) {
                Client.Stock.EquipItemLuaBean obj = new Client.Stock.EquipItemLuaBean();
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
                // The count is appended with no separator, so a call such as New(5) has count 1
                // and reports a message ending in "EquipItemLuaBean.New1".
                LuaDLL.luaL_error(L, ("invalid arguments to ctor method: Client.Stock.EquipItemLuaBean.New" + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Ignores any arguments on the stack and always pushes the System.Type of the bean as its
        /// single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.Stock.EquipItemLuaBean));
            return 1;
        }
        
        /// <summary>
        /// Converts the bean to a LanraRel.Bean.EquipItem and hands that to Lua. Exactly one stack
        /// value is expected, the bean itself, as in a colon call obj:ToEquipItemBean(). Any extra
        /// argument makes the count differ from 1 and raises the error below.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int ToEquipItemBean(IntPtr L) {
            // With a colon call the count is 1, because the receiver sits in slot 1 and there are
            // no further arguments.
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Unlike the field accessors, this method fetches slot 1 through GetNetObject
                // rather than GetLuaObject. The cast requires the value to be an EquipItemLuaBean.
                Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(LuaManager.GetNetObject(L, 1)));
                // The conversion itself lives in EquipItemLuaBean.ToEquipItemBean; this wrapper
                // only moves the result onto the Lua stack.
                LanraRel.Bean.EquipItem o = obj.ToEquipItemBean();
                LuaManager.Push(L, o);
                return 1;
            }
            else {
                LuaDLL.luaL_error(L, ("invalid arguments to method: Client.Stock.EquipItemLuaBean.ToEquipItemBean" + count));
            }
            return 0;
        }
        
        /// <summary>
        /// Getter for star. All getters share this shape: slot 1 holds the bean being indexed, the
        /// field's current value is pushed, and 1 is returned for that single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_star(IntPtr L) {
            // Only null is checked here. A non-null value of another type gets past this check and
            // throws InvalidCastException at the cast below.
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // The value is read at the moment of access, so a script sees later C# changes on its
            // next read.
            LuaManager.Push(L, obj.star);
            return 1;
        }
        
        /// <summary>
        /// Setter for star. All setters read the bean from slot 1 and the new value from slot 3,
        /// never read slot 2, and return 0 because they push nothing.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_star(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // The number taken from slot 3 is narrowed to int by the explicit cast before it is
            // stored.
            obj.star = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// gemInfos is a list field: the getter passes the stored list to LuaManager.Push as it is.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_gemInfos(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.gemInfos);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_gemInfos(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // GetList_Int32 turns the Lua value at slot 3 into a list of Int32 values. The
            // assignment then replaces the field's reference rather than editing the old list.
            obj.gemInfos = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Getter for exp, which pushes a long rather than an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_exp(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.exp);
            return 1;
        }
        
        /// <summary>
        /// Setter for exp. Unlike the int fields, it narrows slot 3 to long, so whole numbers above
        /// the int limit of 2147483647, such as 3000000000, keep their value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_exp(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            obj.exp = ((long)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Getter for mergeLevel, which has the same shape as star.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_mergeLevel(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.mergeLevel);
            return 1;
        }
        
        /// <summary>
        /// Setter for mergeLevel, which stores slot 3 as int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_mergeLevel(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            obj.mergeLevel = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Getter for hole.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_hole(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.hole);
            return 1;
        }
        
        /// <summary>
        /// Setter for hole, which narrows slot 3 to int like the other integer fields.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_hole(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            obj.hole = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Getter for foodExp, which pushes a long.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_foodExp(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.foodExp);
            return 1;
        }
        
        /// <summary>
        /// Setter for foodExp, which converts slot 3 to long like exp.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_foodExp(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            obj.foodExp = ((long)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Getter for randomStat, pushed as an int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_randomStat(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.randomStat);
            return 1;
        }
        
        /// <summary>
        /// Setter for randomStat, which stores slot 3 as int.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_randomStat(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            obj.randomStat = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Getter for the first of four list fields that share the randomAttrs_ prefix. Each one is
        /// pushed and stored on its own, so nothing here keeps their lengths in step.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_randomAttrs_quality(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.randomAttrs_quality);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_randomAttrs_quality(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // Uses the same GetList_Int32 conversion as gemInfos, and replaces only this one list.
            obj.randomAttrs_quality = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Getter for randomAttrs_attrId.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_randomAttrs_attrId(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.randomAttrs_attrId);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_randomAttrs_attrId(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // Stores the converted Int32 list; the other randomAttrs_ lists are left unchanged.
            obj.randomAttrs_attrId = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Getter for randomAttrs_attrValue.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_randomAttrs_attrValue(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.randomAttrs_attrValue);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_randomAttrs_attrValue(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // Because the list element type is Int32, attribute values are held only as whole
            // numbers.
            obj.randomAttrs_attrValue = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Getter for randomAttrs_isRecastingAttr.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_randomAttrs_isRecastingAttr(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.randomAttrs_isRecastingAttr);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_randomAttrs_isRecastingAttr(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // This field is also stored as a list of Int32 rather than of booleans, so scripts
            // write numbers into it.
            obj.randomAttrs_isRecastingAttr = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Getter for randomSkills, another Int32 list field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_randomSkills(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.randomSkills);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_randomSkills(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // Replaces the whole randomSkills list with the one converted from slot 3.
            obj.randomSkills = LuaManager.GetList_Int32(L, 3);
            return 0;
        }
        
        /// <summary>
        /// Getter for combatPower.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_combatPower(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.combatPower);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_combatPower(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // Stores combatPower as int, following the same narrowing as star.
            obj.combatPower = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
        
        /// <summary>
        /// Getter for itemLevel, the last field in the registration table.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_itemLevel(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            LuaManager.Push(L, obj.itemLevel);
            return 1;
        }
        
        /// <summary>
        /// Setter for itemLevel.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int set_itemLevel(IntPtr L) {
            object o = LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, "trying to index an invalid object reference");
            }
            Client.Stock.EquipItemLuaBean obj = ((Client.Stock.EquipItemLuaBean)(o));
            // As with the other int fields, the value read from slot 3 goes through an explicit
            // int cast before it is stored.
            obj.itemLevel = ((int)(LuaManager.GetNumber(L, 3)));
            return 0;
        }
    }
}
