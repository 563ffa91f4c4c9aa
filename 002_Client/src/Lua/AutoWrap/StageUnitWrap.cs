/*
 * Lets Lua scripts work with StageUnit objects through a set of static C# callbacks. Register
 * pairs each callback with a name from StageUnitWrapStrings and hands the method list and the
 * field list to LuaManager.RegisterLib under the Lua name "Unique.StageUnits.StageUnit". Each
 * method callback first checks how many values are on the Lua stack and takes the unit from slot 1
 * and any argument from slot 2. It then forwards the call to StageUnit and returns how many
 * results it pushed back. Field getters read the unit from slot 1, and setters take the new value
 * from slot 3.
 */
namespace Lua.AutoWrap {
    using System;
    using Lua;
    using LuaInterface;
    using Unique;
    using Unique.StageUnits;
    using Metadata;
    
    
    /// <summary>
    /// Holds only static callbacks and no state, so its empty constructor is never needed for
    /// registration.
    /// </summary>
    public class StageUnitWrap {
        
        public StageUnitWrap() {
        }
        
        /// <summary>
        /// Builds 13 method entries and 16 field entries, then registers them together so the
        /// Lua-side type exposes both calls and properties.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaMethod[] Methods = new LuaMethod[] {
                    new LuaMethod(StageUnitWrapStrings.New, New),
                    new LuaMethod(StageUnitWrapStrings.GetClassType, GetClassType),
                    new LuaMethod(StageUnitWrapStrings.__tostring, __tostring),
                    new LuaMethod(StageUnitWrapStrings.Destroy, Destroy),
                    new LuaMethod(StageUnitWrapStrings.DoAction, DoAction),
                    new LuaMethod(StageUnitWrapStrings.GetMaster, GetMaster),
                    new LuaMethod(StageUnitWrapStrings.GetModel, GetModel),
                    new LuaMethod(StageUnitWrapStrings.GetObjectData, GetObjectData),
                    new LuaMethod(StageUnitWrapStrings.GetPetByOrderType, GetPetByOrderType),
                    new LuaMethod(StageUnitWrapStrings.GetTransformObject, GetTransformObject),
                    new LuaMethod(StageUnitWrapStrings.Initialse, Initialse),
                    new LuaMethod(StageUnitWrapStrings.LoadAI, LoadAI),
                    new LuaMethod(StageUnitWrapStrings.Tick, Tick)};
            // Only AIPause, Sleep, Visible and HitWithOthers get a setter; the other 12 entries
            // pass null, so no assignment callback is registered for them.
            LuaField[] Fields = new LuaField[] {
                    new LuaField(StageUnitWrapStrings.AIPause, get_AIPause, set_AIPause),
                    new LuaField(StageUnitWrapStrings.Sleep, get_Sleep, set_Sleep),
                    new LuaField(StageUnitWrapStrings.type, get_type, null),
                    new LuaField(StageUnitWrapStrings.metaID, get_metaID, null),
                    new LuaField(StageUnitWrapStrings.metaType, get_metaType, null),
                    new LuaField(StageUnitWrapStrings.Visible, get_Visible, set_Visible),
                    new LuaField(StageUnitWrapStrings.HitWithOthers, get_HitWithOthers, set_HitWithOthers),
                    new LuaField(StageUnitWrapStrings.ID, get_ID, null),
                    new LuaField(StageUnitWrapStrings.ObjectData, get_ObjectData, null),
                    new LuaField(StageUnitWrapStrings.Descriptor, get_Descriptor, null),
                    new LuaField(StageUnitWrapStrings.behaviourManager, get_behaviourManager, null),
                    new LuaField(StageUnitWrapStrings.eventSource, get_eventSource, null),
                    new LuaField(StageUnitWrapStrings.AITemplateID, get_AITemplateID, null),
                    new LuaField(StageUnitWrapStrings.PreceptionContext, get_PreceptionContext, null),
                    new LuaField(StageUnitWrapStrings.AIDebugString, get_AIDebugString, null),
                    new LuaField(StageUnitWrapStrings.IsDestroyed, get_IsDestroyed, null)};
            // Passes typeof(StageUnit) as the wrapped type and typeof(object) as its base.
            LuaManager.RegisterLib(L, "Unique.StageUnits.StageUnit", typeof(StageUnit), Methods, Fields, typeof(object));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(IntPtr L) {
            // Always raises a Lua error, so scripts cannot construct a StageUnit through this
            // wrapper and must obtain one from C#. The return after it only satisfies the C#
            // signature.
            LuaDLL.luaL_error(L, StageUnitWrapStrings.OnError);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            // Ignores any arguments and pushes the System.Type for StageUnit as the single result.
            LuaManager.Push(L, typeof(StageUnit));
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int __tostring(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Lua's tostring metamethod passes exactly the unit itself; any other count is
            // rejected.
            if ((count == 1)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                string str = obj.ToString();
                LuaDLL.lua_pushstring(L, str);
                return 1;
            }
            // The count is appended to the message, so a call with 3 values reports that message
            // followed by "3".
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args___tostring + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Destroy(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Called with method syntax (unit:Destroy()), the unit alone makes the count 1.
            if ((count == 1)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                obj.Destroy();
                // Returns 0 because nothing is pushed back to Lua.
                return 0;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_Destroy + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int DoAction(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Expects the unit in slot 1 and an ActionParameter object in slot 2; a plain number
            // or table in slot 2 is not converted.
            if ((count == 2)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                ActionParameter action = ((ActionParameter)(LuaManager.GetNetObject(L, 2)));
                obj.DoAction(action);
                return 0;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_DoAction + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetMaster(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                // Whatever GetMaster returns is pushed as the one result.
                StageUnit o = obj.GetMaster();
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_GetMaster + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetModel(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Same shape as GetMaster: one receiver, one pushed result of type Model.
            if ((count == 1)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                Model o = obj.GetModel();
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_GetModel + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetObjectData(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Same single-receiver pattern, returning the unit's ObjectData through the method
            // rather than through the ObjectData field getter below.
            if ((count == 1)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                ObjectData o = obj.GetObjectData();
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_GetObjectData + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetByOrderType(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                // Lua numbers arrive as doubles, so the value is truncated to int and then cast to
                // PetOrderType without range checking. For example, 2.7 becomes 2, and -1.5
                // becomes -1, even if no enum member has that value.
                PetOrderType arg0 = ((PetOrderType)((int)(LuaManager.GetNumber(L, 2))));
                StageUnit o = obj.GetPetByOrderType(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_GetPetByOrderType + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetTransformObject(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                // The result is pushed typed as the ITransformObject interface.
                ITransformObject o = obj.GetTransformObject();
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_GetTransformObject + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Initialse(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                StageUnitDescriptor descriptor = ((StageUnitDescriptor)(LuaManager.GetNetObject(L, 2)));
                // Initialse is static on StageUnit, so the unit is passed as its first argument
                // instead of being the receiver.
                StageUnit.Initialse(obj, descriptor);
                return 0;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_Initialse + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int LoadAI(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                // The template number is truncated toward zero, so 12.9 loads template 12.
                int templateID = ((int)(LuaManager.GetNumber(L, 2)));
                obj.LoadAI(templateID);
                return 0;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_LoadAI + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Tick(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                StageUnit obj = ((StageUnit)(LuaManager.GetNetObject(L, 1)));
                // The Lua double is narrowed to float before Tick receives it, so very small
                // differences in the elapsed time can be lost.
                float dt = ((float)(LuaManager.GetNumber(L, 2)));
                obj.Tick(dt);
                return 0;
            }
            LuaDLL.luaL_error(L, (StageUnitWrapStrings.Error_Args_Tick + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AIPause(IntPtr L) {
            // AIPause is static, so the receiver in slot 1 is never read and every unit reports
            // the same value.
            LuaManager.Push(L, StageUnit.AIPause);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_AIPause(IntPtr L) {
            // For an assignment the stack holds receiver, key, value, so the value sits in slot 3.
            // Setting it on one unit changes it for all units, because the field is static.
            StageUnit.AIPause = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Sleep(IntPtr L) {
            // Uses GetLuaObject rather than the GetNetObject call that the method callbacks use to
            // fetch the receiver.
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                // A nil receiver raises a Lua error naming the Sleep variable instead of reaching
                // the cast below.
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_Sleep);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.Sleep);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Sleep(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Set_unknown_Variable_Sleep);
            }
            StageUnit lc = ((StageUnit)(obj));
            // Reads slot 3 as a boolean, the value side of the assignment.
            lc.Sleep = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_type(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_type);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.type);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_metaID(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_metaID);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.metaID);
            return 1;
        }
        
        /// <summary>
        /// Same guard and push pattern as metaID, with its own error string so failures name the
        /// field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_metaType(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_metaType);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.metaType);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Visible(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_Visible);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.Visible);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Visible(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Set_unknown_Variable_Visible);
            }
            StageUnit lc = ((StageUnit)(obj));
            // The new visibility comes from slot 3 of the assignment.
            lc.Visible = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_HitWithOthers(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_HitWithOthers);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.HitWithOthers);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_HitWithOthers(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Set_unknown_Variable_HitWithOthers);
            }
            StageUnit lc = ((StageUnit)(obj));
            // The boolean in slot 3 replaces the unit's current HitWithOthers value.
            lc.HitWithOthers = LuaManager.GetBoolean(L, 3);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ID(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_ID);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.ID);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ObjectData(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_ObjectData);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.ObjectData);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Descriptor(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_Descriptor);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.Descriptor);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_behaviourManager(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_behaviourManager);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.behaviourManager);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_eventSource(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_eventSource);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.eventSource);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AITemplateID(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_AITemplateID);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.AITemplateID);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_PreceptionContext(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_PreceptionContext);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.PreceptionContext);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AIDebugString(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_AIDebugString);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.AIDebugString);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_IsDestroyed(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaDLL.luaL_error(L, StageUnitWrapStrings.Error_Get_unknown_Variable_IsDestroyed);
            }
            StageUnit lc = ((StageUnit)(obj));
            LuaManager.Push(L, lc.IsDestroyed);
            return 1;
        }
    }
}
