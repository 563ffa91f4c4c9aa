/*
 * Exposes GameObjectCreator to Lua under the name "GameObjectCreator" with three functions:
 * GetClassType, Instantiate and New. Instantiate and New work the same way: they read the Lua
 * stack and choose an overload from the argument count, and for counts 3 and 4 also from the
 * argument types. They then call GameObjectCreator and pass the result to _OnCreate. _OnCreate
 * stores the current Lua traceback on any MBProfilerTag found on the new object, and on the object
 * it was cloned from. The object is then pushed back as the function's single result. Register
 * must run on a Lua state before any of these functions can be called from Lua.
 */
using System;

using LuaInterface;

using UnityEngine;



using Object = UnityEngine.Object;



namespace Lua.AutoWrap
{
    using Unique.GameMemProfiler;

    public class GameObjectCreatorWrap
    {
        public GameObjectCreatorWrap()
        {

        }

        /// <summary>
        /// Binds the Lua class name to the GameObjectCreator type and the three callbacks below. It
        /// registers no fields, and the Lua base type is typeof(object).
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Each Lua-visible name maps to a static callback here, so a new function is only
            // reachable from Lua once it has an entry in this array.
            var methods = new[]        // 方法注册
            {
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("Instantiate", Instantiate),
                new LuaMethod("New", New),
            };
            var fields = new LuaField[0];          // 成员注册

            LuaManager.RegisterLib(
                L,
                "GameObjectCreator",            // 注册至Lua中的类名
                typeof(GameObjectCreator),   // C#的类
                methods,
                fields,
                typeof(object));                // 继承自Lua的类
        }


        /// <summary>
        /// Pushes the System.Type of GameObjectCreator, so Lua gets one value back; the return
        /// value 1 is the number of results left on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(GameObjectCreator));
            return 1;
        }

        /// <summary>
        /// Chooses an overload by argument count and, where the count is ambiguous, by CheckTypes
        /// on the argument types. Argument 1 is always cast to UnityEngine.Object, so a non-Object
        /// first argument fails the cast. Any count other than 1 to 5 reaches the Lua error below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Instantiate(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);



            // Branches that take no name argument pass the same fixed literal string as the last
            // argument of GameObjectCreator.Instantiate.
            if (count == 1)            // T object
            {
                var o = (Object)LuaManager.GetNetObject(L, 1);
                var obj = GameObjectCreator.Instantiate(o, "unity/luaohterobj/luatable");

                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 2)       // gameObject, string
            {
                // Here the Lua string replaces that fixed literal.
                var o = (Object)LuaManager.GetNetObject(L, 1);
                var name = LuaManager.GetString(L, 2);
                var obj = GameObjectCreator.Instantiate(o, name);

                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 3 && LuaManager.CheckTypes(L, 1, typeof(Object), typeof(LuaTable), typeof(LuaTable)))
            {
                // This branch runs only when arguments 2 and 3 are Lua tables, which are read as a
                // Vector3 position and a Quaternion rotation. It must stay before the plain count
                // == 3 branch, which would otherwise cast a table argument to Transform.
                var o = (Object)LuaManager.GetNetObject(L, 1);
                Vector3 v3 = LuaManager.GetVector3(L, 2);
                Quaternion q = LuaManager.GetQuaternion(L, 3);
                var obj = GameObjectCreator.Instantiate(o, v3, q, "unity/luaohterobj/luatable");
                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 3)       // gameObject, transform, bool
            {
                // Fallback for three arguments that are not tables: a parent Transform and a
                // boolean, passed straight through.
                var o = (Object)LuaManager.GetNetObject(L, 1);
                var v3 = (Transform)LuaManager.GetNetObject(L, 2);
                var p = LuaManager.GetBoolean(L, 3);
                var obj = GameObjectCreator.Instantiate(o, v3, p, "unity/luaohterobj/luatable");

                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(Object), typeof(LuaTable), typeof(LuaTable), typeof(Transform)))
            {
                // Position, rotation and a parent Transform. CheckTypes on argument 4 tells this
                // branch apart from the next one, which takes a string in that position.
                var o = (Object)LuaManager.GetNetObject(L, 1);
                Vector3 v3 = LuaManager.GetVector3(L, 2);
                Quaternion q = LuaManager.GetQuaternion(L, 3);
                var trans = (Transform)LuaManager.GetNetObject(L, 4);
                var obj = GameObjectCreator.Instantiate(o, v3, q, trans, "unity/luaohterobj/luatable");

                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 4 && LuaManager.CheckTypes(L, 1, typeof(Object), typeof(LuaTable), typeof(LuaTable), typeof(string)))
            {
                // Position and rotation, plus a caller-supplied debug name in place of the fixed
                // literal.
                var o = (Object)LuaManager.GetNetObject(L, 1);
                Vector3 v3 = LuaManager.GetVector3(L, 2);
                Quaternion q = LuaManager.GetQuaternion(L, 3);

                var debugName = LuaManager.GetString(L, 4);

                var obj = GameObjectCreator.Instantiate(o, v3, q, debugName);

                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 4)       // gameObject, transform, bool, string
            {
                // Fallback for four arguments in the Transform/bool layout, with the fourth
                // argument used as the debug name.
                var o = (Object)LuaManager.GetNetObject(L, 1);
                var v3 = (Transform)LuaManager.GetNetObject(L, 2);
                var p = LuaManager.GetBoolean(L, 3);

                var debugName = LuaManager.GetString(L, 4);

                var obj = GameObjectCreator.Instantiate(o, v3, p, debugName);

                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }
            else if (count == 5)       // gameObject, LuaTable, LuaTable, Transform, string
            {
                // The five-argument form is not type-checked, so the arguments must be object,
                // table, table, Transform and string in that order.
                var o = (Object)LuaManager.GetNetObject(L, 1);
                Vector3 v3 = LuaManager.GetVector3(L, 2);
                Quaternion q = LuaManager.GetQuaternion(L, 3);
                var trans = (Transform)LuaManager.GetNetObject(L, 4);
                var debugName = LuaManager.GetString(L, 5);

                var obj = GameObjectCreator.Instantiate(o, v3, q, trans, debugName);

                _OnCreate(obj, o);
                LuaManager.Push(L, obj);
                return 1;
            }

            // Raises a Lua error that includes the argument count received.
            LuaDLL.luaL_error(L, "Invalid arguments to method: GameObject.Instantiate, argc: " + count);
            return 0;
        }



        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // No arguments passes a null name with the default literal; one argument supplies the
            // name; two arguments supply the name and the debug name.
            int argc = LuaDLL.lua_gettop(L);

            if (argc == 0)
            {
                var gameObject = GameObjectCreator.New(null, "unity/luaohterobj/luatable");

                // There is no source object here, so only the new object's tag is updated.
                _OnCreate(gameObject, null);
                LuaManager.Push(L, gameObject);
                return 1;
            }
            else if (argc == 1)
            {
                var name = LuaManager.GetString(L, 1);
                var gameObject = GameObjectCreator.New(name, "unity/luaohterobj/luatable");

                _OnCreate(gameObject, null);
                LuaManager.Push(L, gameObject);
                return 1;
            }
            else if (argc == 2)
            {
                var name = LuaManager.GetString(L, 1);
                var debugName = LuaManager.GetString(L, 2);
                var gameObject = GameObjectCreator.New(name, debugName);

                _OnCreate(gameObject, null);
                LuaManager.Push(L, gameObject);
                return 1;
            }

            LuaDLL.luaL_error(L, "Invalid argumentes to method: GameObject.New, argc:" + argc);
            return 0;
        }

        /// <summary>
        /// Looks for an MBProfilerTag on obj when obj is a GameObject or a Component, and writes to
        /// stderr for any other Object type. It then repeats the lookup on original when one is
        /// given, so both the clone and its source record the Lua call stack that created the
        /// clone.
        /// </summary>
        static void _OnCreate(Object obj, Object original)
        {
            MBProfilerTag tag = null;
            if (obj is GameObject)
            {
                tag = (obj as GameObject).GetComponent<MBProfilerTag>();
            }
            else if (obj is Component)
            {
                tag = (obj as Component).GetComponent<MBProfilerTag>();
            }
            else
            {
                Console.Error.WriteLine("unsupported GameObjectAllocationTracker class:" + obj.GetType().Name);
            }
            
            if (tag != null)
            {
                // The Replace chain rewrites the C-frame lines of the traceback in sequence, so a
                // line such as "[C]:0: in function <[C]:0>" becomes "LUA". The traceback is
                // fetched fresh on each call.
                tag.tag.callStack = LuaManager.Instance.GetTraceBack().Replace("[C]:-1: in function 'xpcall'", "xpcall")
                                                                      .Replace("[C]:-1: in function <[C]:-1>", "xpcall")
                                                                      .Replace("[C]:0: in function 'xpcall'", "xpcall")
                                                                      .Replace("[C]:0: in function <[C]:0>", "LUA");
            }

            if (original != null)
            {
                if (original is GameObject)
                {
                    tag = (original as GameObject).GetComponent<MBProfilerTag>();
                }
                else if (original is Component)
                {
                    tag = (original as Component).GetComponent<MBProfilerTag>();
                }

                if (tag != null)
                {
                    // The traceback is rebuilt with the same replacements as above, so the
                    // source's tag receives the same text as the clone's.
                    string targetname = LuaManager.Instance.GetTraceBack().Replace("[C]:-1: in function 'xpcall'", "xpcall")
                                                                      .Replace("[C]:-1: in function <[C]:-1>", "xpcall")
                                                                      .Replace("[C]:0: in function 'xpcall'", "xpcall")
                                                                      .Replace("[C]:0: in function <[C]:0>", "LUA");
                    tag.tag.callStack = targetname;
                }
            }
        }
    }
}
