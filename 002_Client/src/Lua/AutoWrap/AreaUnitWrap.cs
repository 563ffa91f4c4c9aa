/*
 * Exposes Unique.StageUnits.AreaUnit to Lua. Register builds a table of callable functions and one
 * read-only field, then passes them to LuaManager.RegisterLib together with the type and its
 * StageUnit base. At call time, each callback reads its arguments from the Lua stack of L and
 * checks the argument count reported by lua_gettop. It then calls the matching AreaUnit member,
 * pushes the result and returns how many values it pushed. Register must run on a state before Lua
 * code can reach any of these callbacks.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class AreaUnitWrap
    {
        public static void Register(System.IntPtr L)
        {
            // Each entry pairs a name returned by AiVF0Wc6T with a static callback; the callbacks
            // below are reachable from Lua only through these entries.
            Lua.LuaMethod[] funcs = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new  LuaInterface.LuaCSFunction(New)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new  LuaInterface.LuaCSFunction(GetClassType)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(179936), new  LuaInterface.LuaCSFunction(CheckInShape)),
                new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(179964), new  LuaInterface.LuaCSFunction(CheckPosInShape)),

            };

            // The field entry gives a getter and a null setter, so this wrapper offers Lua read
            // access to type but no way to write it.
            Lua.LuaField[] fields = new Lua.LuaField[] {
                new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(10074), new LuaInterface.LuaCSFunction(get_type), null),
			};

            Lua.LuaManager.RegisterLib(L, "Unique.StageUnits.AreaUnit", typeof(Unique.StageUnits.AreaUnit), funcs, fields, typeof(Unique.StageUnits.StageUnit));
        }

        /// <summary>
        /// The attribute marks the method as a target for native callbacks, which ahead-of-time
        /// compiled Mono builds need before a static method can be handed to native Lua code.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // New takes no arguments; a call with one or more values reports an error with the
            // count appended.
            if (count == 0)
            {
                Unique.StageUnits.AreaUnit obj = new Unique.StageUnits.AreaUnit();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(179998) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(System.IntPtr L)
        {
            Lua.LuaManager.Push(L, typeof(Unique.StageUnits.AreaUnit));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int CheckInShape(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Two values means the instance at index 1 plus one argument, as a colon call such as
            // area:CheckInShape(t) produces; a dot call without the instance gives a count of 1
            // and errors.
            if (count == 2)
            {
                Unique.StageUnits.AreaUnit obj = (Unique.StageUnits.AreaUnit)Lua.LuaManager.GetNetObject(L, 1);
                Unique.ITransformObject arg0 = (Unique.ITransformObject)Lua.LuaManager.GetNetObject(L, 2);
                System.Boolean o = obj.CheckInShape(arg0);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180100) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int CheckPosInShape(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Unique.StageUnits.AreaUnit obj = (Unique.StageUnits.AreaUnit)Lua.LuaManager.GetNetObject(L, 1);
                // Index 2 is read with GetVector3 instead of GetNetObject, so the position arrives
                // as a vector value rather than a wrapped object.
                UnityEngine.Vector3 arg0 = Lua.LuaManager.GetVector3(L, 2);
                System.Boolean o = obj.CheckPosInShape(arg0);
                LuaInterface.LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180220) + count);
                return 0;
            }
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_type(System.IntPtr L)
        {
            object o = Lua.LuaManager.GetLuaObject(L, 1);
            // A null at index 1 means no AreaUnit was given, so an error is reported instead of
            // reading type.
            if (o == null)
            {
                LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180346));
            }
            Unique.StageUnits.AreaUnit obj = (Unique.StageUnits.AreaUnit)o;
            Lua.LuaManager.Push(L, obj.type);
            return 1;
        }
    }
}
