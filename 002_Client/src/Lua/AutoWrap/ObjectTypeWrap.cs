/*
 * Exposes Unique.StageUnits.ObjectType to Lua as a library. Register builds a method table
 * (construct, fetch the CLR type, convert to text) and a table of read-only constant fields, then
 * passes both to LuaManager.RegisterLib under the full type name, with object as the base type.
 * Every callback follows the Lua C-function convention: it reads its arguments from the stack of
 * L, pushes its results, and returns how many values it pushed. The constant getters push plain
 * integers, not ObjectType instances, so Lua compares and passes these values as numbers, and
 * __tostring turns such a number back into text through ObjectType.ToString.
 */
namespace Lua.AutoWrap {
    using Lua;
    
    
    public class ObjectTypeWrap {
        
        public ObjectTypeWrap() {
            Obfuscation.Guard.Init();
        }
        
        public static void Register(System.IntPtr L) {
            // Each LuaMethod pairs a name looked up in the string table with the delegate Lua will
            // call under that name.
            Lua.LuaMethod[] reg = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157220), new LuaInterface.LuaCSFunction(New)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(157230), new LuaInterface.LuaCSFunction(GetClassType)),
                    new Lua.LuaMethod(Obfuscation.StringTable.Get(54038), new LuaInterface.LuaCSFunction(__tostring))};
            // Every field gets a getter and a null setter, so no write handler is supplied for any
            // of these constants.
            Lua.LuaField[] field = new Lua.LuaField[] {
                    new Lua.LuaField(Obfuscation.StringTable.Get(140404), new LuaInterface.LuaCSFunction(get_None), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556164), new LuaInterface.LuaCSFunction(get_StageUnit), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556186), new LuaInterface.LuaCSFunction(get_AI), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556194), new LuaInterface.LuaCSFunction(get_AreaUnit), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556214), new LuaInterface.LuaCSFunction(get_StageProxy), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556238), new LuaInterface.LuaCSFunction(get_WormholeUnit), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556266), new LuaInterface.LuaCSFunction(get_CameraAreaUnit), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556298), new LuaInterface.LuaCSFunction(get_FishPondUnit), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556326), new LuaInterface.LuaCSFunction(get_Master), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556342), new LuaInterface.LuaCSFunction(get_PortalGate), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556366), new LuaInterface.LuaCSFunction(get_Pallet), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556382), new LuaInterface.LuaCSFunction(get_Waypoint), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556402), new LuaInterface.LuaCSFunction(get_MainTarget), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556426), new LuaInterface.LuaCSFunction(get_GuidePoint), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556450), new LuaInterface.LuaCSFunction(get_Encounter), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556472), new LuaInterface.LuaCSFunction(get_EncounterPlayer), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556506), new LuaInterface.LuaCSFunction(get_OwnersPet), null),
                    new Lua.LuaField(Obfuscation.StringTable.Get(556528), new LuaInterface.LuaCSFunction(get_Custom), null)};
            // typeof(object) is passed as the base type, whereas the event wrapper passes
            // GameEventArgs as its base.
            Lua.LuaManager.RegisterLib(L, "Unique.StageUnits.ObjectType", typeof(Unique.StageUnits.ObjectType), reg, field, typeof(object));
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // lua_gettop gives the number of values on the stack, which is the argument count for
            // this call.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Only a call with no arguments is accepted; a default ObjectType is built and pushed
            // as the single result.
            if ((count == 0)) {
                Unique.StageUnits.ObjectType obj = new Unique.StageUnits.ObjectType();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else {
                // Any other count raises a Lua error whose message ends with the count received,
                // so New(5) reports 1.
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(556544) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            // Pushes the CLR Type object itself, not an instance, for Lua code that needs a
            // System.Type.
            Lua.LuaManager.Push(L, typeof(Unique.StageUnits.ObjectType));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int __tostring(System.IntPtr L) {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Exactly one value is expected: the number to convert, not an ObjectType object.
            if ((count == 1)) {
                // The Lua number is truncated toward zero by the int cast, so 9.7 is passed to
                // ToString as 9.
                int type = ((int)(Lua.LuaManager.GetNumber(L, 1)));
                string s = Unique.StageUnits.ObjectType.ToString(type);
                LuaInterface.LuaDLL.lua_pushstring(L, s);
                return 1;
            }
            else {
                // Zero or more than one argument raises a Lua error with the count appended.
                LuaInterface.LuaDLL.luaL_error(L, (Obfuscation.StringTable.Get(556650) + count));
            }
            return 0;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_None(System.IntPtr L) {
            // Each getter below pushes a fixed integer and returns 1; None is 0.
            Lua.LuaManager.Push(L, 0);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_StageUnit(System.IntPtr L) {
            // StageUnit through StageProxy take the consecutive values 1 to 4.
            Lua.LuaManager.Push(L, 1);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AI(System.IntPtr L) {
            Lua.LuaManager.Push(L, 2);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_AreaUnit(System.IntPtr L) {
            Lua.LuaManager.Push(L, 3);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_StageProxy(System.IntPtr L) {
            Lua.LuaManager.Push(L, 4);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_WormholeUnit(System.IntPtr L) {
            // The sequence skips 5: StageProxy is 4 and WormholeUnit is 6, so none of these fields
            // yields 5.
            Lua.LuaManager.Push(L, 6);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_CameraAreaUnit(System.IntPtr L) {
            // From WormholeUnit on, the values run consecutively again from 6 up to OwnersPet at
            // 17.
            Lua.LuaManager.Push(L, 7);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FishPondUnit(System.IntPtr L) {
            Lua.LuaManager.Push(L, 8);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Master(System.IntPtr L) {
            Lua.LuaManager.Push(L, 9);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_PortalGate(System.IntPtr L) {
            Lua.LuaManager.Push(L, 10);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Pallet(System.IntPtr L) {
            Lua.LuaManager.Push(L, 11);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Waypoint(System.IntPtr L) {
            Lua.LuaManager.Push(L, 12);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MainTarget(System.IntPtr L) {
            Lua.LuaManager.Push(L, 13);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_GuidePoint(System.IntPtr L) {
            Lua.LuaManager.Push(L, 14);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Encounter(System.IntPtr L) {
            Lua.LuaManager.Push(L, 15);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_EncounterPlayer(System.IntPtr L) {
            Lua.LuaManager.Push(L, 16);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_OwnersPet(System.IntPtr L) {
            Lua.LuaManager.Push(L, 17);
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_Custom(System.IntPtr L) {
            // Custom is 64, well apart from the run 0 to 17, so Lua code that walks the values
            // from 0 to 17 does not reach it.
            Lua.LuaManager.Push(L, 64);
            return 1;
        }
    }
}
