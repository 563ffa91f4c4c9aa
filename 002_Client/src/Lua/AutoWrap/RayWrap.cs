/*
 * Binds UnityEngine.Ray into Lua as a value type, with a two-vector constructor, string
 * conversion, GetPoint, and origin and direction fields. Because Ray is a struct, casting the
 * boxed object from the stack yields a copy. Each setter therefore changes that copy and writes it
 * back into slot 1 with SetValueObject, and the getters push the field they read.
 */
using LuaInterface;

namespace Lua.AutoWrap {
    
    
    public class RayWrap {
        
        
        public RayWrap() {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        
        public static void Register(System.IntPtr L) {
            Lua.LuaMethod[] l_methods = new Lua.LuaMethod[] {
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(54038), __tostring),
                    new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681322), GetPoint)};
            Lua.LuaField[] l_fields = new Lua.LuaField[] {
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681342), get_origin, set_origin),
                    new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681358), get_direction, set_direction)};
            // Registered with System.ValueType as its base, matching Ray being a struct.
            Lua.LuaManager.RegisterLib(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681380), typeof(UnityEngine.Ray), l_methods, l_fields, typeof(System.ValueType));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Only the origin-and-direction form is offered. Unity's Ray normalizes the direction,
            // so Ray.New(o, (0, 0, 2)) stores (0, 0, 1).
            if ((count == 2)) {
                UnityEngine.Vector3 arg0 = Lua.LuaManager.GetVector3(L, 1);
                UnityEngine.Vector3 arg1 = Lua.LuaManager.GetVector3(L, 2);
                UnityEngine.Ray obj = new UnityEngine.Ray(arg0, arg1);
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            // Any count other than two raises a Lua error ending with the count received.
            LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681414) + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(UnityEngine.Ray));
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int __tostring(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // One value is the plain tostring call on the ray.
            if ((count == 1)) {
                UnityEngine.Ray obj = ((UnityEngine.Ray)(Lua.LuaManager.GetNetObject(L, 1)));
                string returnToLua = obj.ToString();
                LuaDLL.lua_pushstring(L, returnToLua);
                return 1;
            }
            else if ((count == 2)) {
                UnityEngine.Ray obj = ((UnityEngine.Ray)(Lua.LuaManager.GetNetObject(L, 1)));
                string arg0 = LuaManager.GetString(L, 2);
                string returnToLua = obj.ToString(arg0);
                LuaDLL.lua_pushstring(L, returnToLua);
                return 1;
            }
            LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681506) + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPoint(System.IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // GetPoint takes the ray in slot 1 and a distance in slot 2 and returns origin +
            // direction * distance. Example: origin (0, 0, 0), direction (0, 0, 1) and distance 5
            // give (0, 0, 5).
            if ((count == 2)) {
                UnityEngine.Ray obj = ((UnityEngine.Ray)(Lua.LuaManager.GetNetObject(L, 1)));
                float arg0 = ((float)(Lua.LuaManager.GetNumber(L, 2)));
                UnityEngine.Vector3 o = obj.GetPoint(arg0);
                Lua.LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, (JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681612) + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_origin(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681714));
            }
            UnityEngine.Ray obj = ((UnityEngine.Ray)(o));
            Lua.LuaManager.Push(L, obj.origin);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_origin(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681790));
            }
            UnityEngine.Ray obj = ((UnityEngine.Ray)(o));
            // This changes only the local unboxed copy. Without the SetValueObject call below, the
            // new origin would be lost.
            obj.origin = Lua.LuaManager.GetVector3(L, 3);
            // Writes the updated copy back into the Lua value at slot 1, so later reads see the
            // new origin.
            Lua.LuaManager.SetValueObject(L, 1, obj);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_direction(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681866));
            }
            UnityEngine.Ray obj = ((UnityEngine.Ray)(o));
            Lua.LuaManager.Push(L, obj.direction);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_direction(System.IntPtr L) {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            if ((o == null)) {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(681948));
            }
            UnityEngine.Ray obj = ((UnityEngine.Ray)(o));
            // As with origin, the direction is written into a copy and then stored back into slot
            // 1. Ray's setter normalizes the vector it is given.
            obj.direction = Lua.LuaManager.GetVector3(L, 3);
            Lua.LuaManager.SetValueObject(L, 1, obj);
            return 0;
        }
    }
}
