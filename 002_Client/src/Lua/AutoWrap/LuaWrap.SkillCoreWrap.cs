/*
 * Exposes Client.SkillCore to Lua scripts. Register builds a table of callable functions and a
 * table of property accessors, then hands both to LuaManager.RegisterLib under the name
 * Client.SkillCore. Lua invokes each callback with its arguments on the Lua stack. A method
 * callback checks the argument count with lua_gettop, pulls the SkillCore instance from slot 1 and
 * any int argument from slot 2, calls the matching C# member and pushes one result. Property
 * getters and setters follow the same shape but read the instance through GetLuaObject instead of
 * GetNetObject, and no state is kept between calls.
 */
namespace Lua.AutoWrap {
    
    
    /// <summary>
    /// Holds only static callbacks; the empty public constructor sets up nothing the callbacks use,
    /// so instances carry no state.
    /// </summary>
    public class SkillCoreWrap {
        
        public SkillCoreWrap() {
        }
        
        /// <summary>
        /// Must run against a given Lua state before scripts in that state can reach
        /// Client.SkillCore. Each name string is the key Lua code uses, and the delegate beside it
        /// is the callback run for that key.
        /// </summary>
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] members = new Lua.LuaMethod[] {
                    new Lua.LuaMethod("New", New),
                    new Lua.LuaMethod("GetClassType", GetClassType),
                    new Lua.LuaMethod("GetCanUpgradeLevel", GetCanUpgradeLevel),
                    new Lua.LuaMethod("GetUpdateRequiredItem", GetUpdateRequiredItem),
                    new Lua.LuaMethod("GetUpgradeRequiredLevel", GetUpgradeRequiredLevel),
                    new Lua.LuaMethod("GetUpgradeRequiredPrice", GetUpgradeRequiredPrice),
                    new Lua.LuaMethod("IsAllUnlocked", IsAllUnlocked),
                    new Lua.LuaMethod("IsMajorUnlocked", IsMajorUnlocked),
                    new Lua.LuaMethod("IsRuneUnlocked", IsRuneUnlocked),
                    new Lua.LuaMethod("NeedUpgrade", NeedUpgrade)};
            // Each field pairs a getter with a setter. A null setter registers the property
            // without a write path, so of these entries only Level and Slot are given setters.
            Lua.LuaField[] fields = new Lua.LuaField[] {
                    new Lua.LuaField("ID", get_ID, null),
                    new Lua.LuaField("Name", get_Name, null),
                    new Lua.LuaField("MaxLevel", get_MaxLevel, null),
                    new Lua.LuaField("ActiveLevel", get_ActiveLevel, null),
                    new Lua.LuaField("Description", get_Description, null),
                    new Lua.LuaField("ActiveTexturePath", get_ActiveTexturePath, null),
                    new Lua.LuaField("AttachLevel", get_AttachLevel, null),
                    new Lua.LuaField("AttachDescription", get_AttachDescription, null),
                    new Lua.LuaField("AttachTexturePath", get_AttachTexturePath, null),
                    new Lua.LuaField("PassiveLevel", get_PassiveLevel, null),
                    new Lua.LuaField("PassiveDescription", get_PassiveDescription, null),
                    new Lua.LuaField("Level", get_Level, set_Level),
                    new Lua.LuaField("Slot", get_Slot, set_Slot)};
            // The name string is the Lua-side path under which scripts find the library, and
            // typeof(object) is passed as the final type argument.
            Lua.LuaManager.RegisterLib(L, "Client.SkillCore", typeof(Client.SkillCore), members, fields, typeof(object));
        }
        
        /// <summary>
        /// MonoPInvokeCallback marks the static method as a target for calls coming from native
        /// code, which ahead-of-time compiled runtimes need in order to build the reverse-call
        /// entry point.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // Lua hands the callback its arguments as stack entries and lua_gettop gives how many
            // there are; the constructor wrapper expects exactly one, the template object.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                // Slot 1 is cast directly to SkillCoreTemplate, so an object of another type there
                // raises an InvalidCastException in C# rather than a Lua error.
                Metadata.SkillCoreTemplate arg0 = ((Metadata.SkillCoreTemplate)(Lua.LuaManager.GetNetObject(L, 1)));
                Client.SkillCore obj = new Client.SkillCore(arg0);
                Lua.LuaManager.Push(L, obj);
                // The return value tells Lua how many results were pushed; here that is one, the
                // new wrapped SkillCore.
                return 1;
            }
            else {
                // The count is appended with no separator, so a call with three arguments produces
                // a message ending in New3.
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to ctor method: Client.SkillCore.New" + count));
            }
            // Reached only if luaL_error returns, and then reports no results to Lua.
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            // Ignores the stack entirely and pushes the System.Type object for SkillCore, so it
            // works with any number of arguments.
            Lua.LuaManager.Push(L, typeof(Client.SkillCore));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCanUpgradeLevel(System.IntPtr L) {
            // The count includes the instance: core:GetCanUpgradeLevel(5) places core in slot 1
            // and 5 in slot 2, giving count 2. Calling with a dot and no instance gives count 1
            // and takes the error path.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                // If GetNumber yields a fractional number, the int cast drops the fraction, so 5.9
                // reaches GetCanUpgradeLevel as 5 and -1.5 as -1.
                int arg0 = ((int)(Lua.LuaManager.GetNumber(L, 2)));
                int o = obj.GetCanUpgradeLevel(arg0);
                // The int result goes back to Lua as a plain number.
                LuaInterface.LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.GetCanUpgradeLevel" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetUpdateRequiredItem(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Only the instance is expected here, so core:GetUpdateRequiredItem() with no extra
            // argument gives the required count of 1.
            if ((count == 1)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                int o = obj.GetUpdateRequiredItem();
                LuaInterface.LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.GetUpdateRequiredItem" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetUpgradeRequiredLevel(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                // Same one-slot shape as GetUpdateRequiredItem; only the member called differs.
                int o = obj.GetUpgradeRequiredLevel();
                LuaInterface.LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.GetUpgradeRequiredLevel" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetUpgradeRequiredPrice(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 1)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                // The price comes back as a long and is handed to lua_pushnumber like the int
                // results, so Lua sees it as an ordinary number.
                long o = obj.GetUpgradeRequiredPrice();
                LuaInterface.LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.GetUpgradeRequiredPrice" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsAllUnlocked(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // IsAllUnlocked, IsMajorUnlocked, IsRuneUnlocked and NeedUpgrade share this two-slot
            // shape: instance in slot 1, int argument in slot 2.
            if ((count == 2)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                int arg0 = ((int)(Lua.LuaManager.GetNumber(L, 2)));
                bool o = obj.IsAllUnlocked(arg0);
                // Boolean results use lua_pushboolean, so Lua receives true or false rather than 1
                // or 0.
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.IsAllUnlocked" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsMajorUnlocked(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                // As in the other two-slot wrappers, a fractional number is truncated before the
                // call.
                int arg0 = ((int)(Lua.LuaManager.GetNumber(L, 2)));
                bool o = obj.IsMajorUnlocked(arg0);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.IsMajorUnlocked" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsRuneUnlocked(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                int arg0 = ((int)(Lua.LuaManager.GetNumber(L, 2)));
                // The bool result is pushed the same way as in IsAllUnlocked.
                bool o = obj.IsRuneUnlocked(arg0);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.IsRuneUnlocked" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int NeedUpgrade(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if ((count == 2)) {
                Client.SkillCore obj = ((Client.SkillCore)(Lua.LuaManager.GetNetObject(L, 1)));
                int arg0 = ((int)(Lua.LuaManager.GetNumber(L, 2)));
                // NeedUpgrade takes the same int argument shape as the unlock checks and returns a
                // bool as they do.
                bool o = obj.NeedUpgrade(arg0);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else {
                LuaInterface.LuaDLL.luaL_error(L, ("invalid arguments to method: Client.SkillCore.NeedUpgrade" + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ID(System.IntPtr L) {
            // Property callbacks fetch the instance with GetLuaObject rather than GetNetObject and
            // never check the stack count, so whatever sits in slot 1 is taken as the object.
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            // A nil receiver raises a Lua error that names the property, for example "attempt to
            // index ID on a nil value".
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index ID on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // ID is passed to Push as is; this wrapper does no conversion of its own.
            Lua.LuaManager.Push(L, self.ID);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Name(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // Name is passed to Push unchanged, like every read-only property here.
            Lua.LuaManager.Push(L, self.Name);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MaxLevel(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index MaxLevel on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // MaxLevel is read-only from Lua because its setter entry in Register is null.
            Lua.LuaManager.Push(L, self.MaxLevel);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ActiveLevel(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index ActiveLevel on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // ActiveLevel, AttachLevel and PassiveLevel are each exposed through their own getter
            // and cannot be written from Lua.
            Lua.LuaManager.Push(L, self.ActiveLevel);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Description(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Description on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // Description follows the same read-only pattern as Name.
            Lua.LuaManager.Push(L, self.Description);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ActiveTexturePath(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index ActiveTexturePath on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // The texture path is returned exactly as the SkillCore property holds it.
            Lua.LuaManager.Push(L, self.ActiveTexturePath);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AttachLevel(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index AttachLevel on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // AttachLevel has no setter registered, so Lua can only read it.
            Lua.LuaManager.Push(L, self.AttachLevel);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AttachDescription(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index AttachDescription on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // AttachDescription is pushed without change, like the other description properties.
            Lua.LuaManager.Push(L, self.AttachDescription);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AttachTexturePath(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index AttachTexturePath on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // AttachTexturePath is handled the same way as ActiveTexturePath.
            Lua.LuaManager.Push(L, self.AttachTexturePath);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_PassiveLevel(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index PassiveLevel on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // PassiveLevel is read-only from Lua, matching its null setter entry in Register.
            Lua.LuaManager.Push(L, self.PassiveLevel);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_PassiveDescription(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index PassiveDescription on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // PassiveDescription is the last read-only property; only Level and Slot below also
            // have setters.
            Lua.LuaManager.Push(L, self.PassiveDescription);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Level(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // Level is read here and written by set_Level, which makes it one of the two writable
            // properties.
            Lua.LuaManager.Push(L, self.Level);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Level(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // Slot 1 holds the object and the new value is read from slot 3, so this setter relies
            // on its caller placing a further entry, such as the property key, in slot 2. A
            // fractional value is truncated by the int cast, so 4.7 stores 4.
            self.Level = ((int)(Lua.LuaManager.GetNumber(L, 3)));
            // Setters push nothing, so they report zero results to Lua.
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Slot(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Slot on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // Slot is an enum, and it is cast to int so Lua receives its numeric value rather than
            // a member name.
            Lua.LuaManager.Push(L, ((int)(self.Slot)));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int set_Slot(System.IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj == null)) {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Slot on a nil value");
            }
            Client.SkillCore self = ((Client.SkillCore)(obj));
            // Reverses get_Slot: the number is truncated to int and then cast to
            // SkillCoreSlotType. C# does not check enum casts, so an int that matches no defined
            // member is still stored as given.
            self.Slot = ((Client.SkillCoreSlotType)(((int)(Lua.LuaManager.GetNumber(L, 3)))));
            return 0;
        }
    }
}
