/*
 * Exposes Client.UI.Window.TransformFollowerHelper2D to Lua so scripts can create, set up, tick
 * and dispose it. Register binds each Lua name to a static callback and exposes no fields. Every
 * instance callback checks the stack size with lua_gettop, takes the helper from stack index 1,
 * reads any further arguments in order, calls the matching managed method and returns the number
 * of values pushed. That number is zero except for New and GetClassType. A wrong argument count
 * raises a Lua error naming the method and the count received.
 */
using System;
using Lua;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap {
    public class TransformFollowerHelper2DWrap {
        /// <summary>
        /// Creating the wrapper clears LuaLocalScopeGC; Register is static and needs no instance.
        /// </summary>
        public TransformFollowerHelper2DWrap () {
            LuaLocalScopeGC.Clear();
        }

        public static void Register (IntPtr L) {
            // Each entry pairs a name visible to Lua with its callback below, so renaming an entry
            // changes what scripts must call.
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("Clear", Clear),
				new LuaMethod("Dispose", Dispose),
				new LuaMethod("DisposeEx", DisposeEx),
				new LuaMethod("Init", Init),
				new LuaMethod("LateTick", LateTick),
				new LuaMethod("StartLateTick", StartLateTick),
				new LuaMethod("StartLateTickSafe", StartLateTickSafe),
				new LuaMethod("StopLateTick", StopLateTick),

			};

            // The array is empty, so no properties or fields of the helper are registered for Lua.
            LuaField[] fields = new LuaField[] {
			};

            LuaManager.RegisterLib(L, "Client.UI.Window.TransformFollowerHelper2D", typeof(global::Client.UI.Window.TransformFollowerHelper2D), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            // Unlike TitleManager, this class has a parameterless constructor, so New succeeds
            // only when called with no arguments and pushes the new object as its single result.
            if (count == 0) {
                Client.UI.Window.TransformFollowerHelper2D obj = new Client.UI.Window.TransformFollowerHelper2D();
                LuaManager.Push( L , obj );
                return 1;
            }
            LuaDLL.luaL_error( L, "Invalid arguments count: " + count + ", to invoke constructor: Client.UI.Window.TransformFollowerHelper2D.New" );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType (IntPtr L) {
            LuaManager.Push(L, typeof(global::Client.UI.Window.TransformFollowerHelper2D));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Clear(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            if (count == 1) {
                Client.UI.Window.TransformFollowerHelper2D obj = (Client.UI.Window.TransformFollowerHelper2D)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }
            // The message includes the received count, so a script author can see how many values
            // were on the stack.
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.Clear, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Dispose(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            if (count == 1) {
                Client.UI.Window.TransformFollowerHelper2D obj = (Client.UI.Window.TransformFollowerHelper2D)LuaManager.GetNetObject(L, 1);
                obj.Dispose();
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.Dispose, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int DisposeEx(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            if (count == 1) {
                // Only IDisposable is needed here, because the call goes to the static DisposeEx
                // in Unique.ExtendedIDisposable rather than to a member of the helper; an object
                // that is not IDisposable fails the cast.
                System.IDisposable obj = (System.IDisposable)LuaManager.GetNetObject(L, 1);
                Unique.ExtendedIDisposable.DisposeEx(obj);
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.DisposeEx, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Init(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            // Four slots are expected: the helper itself, then a Transform, an ITransformObject
            // and a Vector3, read from slots 2 to 4 and passed to Init in that order.
            if (count == 4) {
                Client.UI.Window.TransformFollowerHelper2D obj = (Client.UI.Window.TransformFollowerHelper2D)LuaManager.GetNetObject(L, 1);
                UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaManager.GetNetObject(L, 2);
                Unique.ITransformObject arg1 = (Unique.ITransformObject)LuaManager.GetNetObject(L, 3);
                UnityEngine.Vector3 arg2 = LuaManager.GetVector3(L, 4);
                obj.Init(arg0,arg1,arg2);
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.Init, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int LateTick(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            if (count == 1) {
                Client.UI.Window.TransformFollowerHelper2D obj = (Client.UI.Window.TransformFollowerHelper2D)LuaManager.GetNetObject(L, 1);
                obj.LateTick();
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.LateTick, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StartLateTick(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            // Starting, stopping and running the late tick are separate calls; this wrapper only
            // forwards StartLateTick and adds no checks of its own.
            if (count == 1) {
                Client.UI.Window.TransformFollowerHelper2D obj = (Client.UI.Window.TransformFollowerHelper2D)LuaManager.GetNetObject(L, 1);
                obj.StartLateTick();
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.StartLateTick, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StartLateTickSafe(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            // StartLateTickSafe is a separate managed method with the same one-slot signature; any
            // difference from StartLateTick lies in the helper, not here.
            if (count == 1) {
                Client.UI.Window.TransformFollowerHelper2D obj = (Client.UI.Window.TransformFollowerHelper2D)LuaManager.GetNetObject(L, 1);
                obj.StartLateTickSafe();
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.StartLateTickSafe, argument count $ = " + count );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StopLateTick(IntPtr L) {
            int count = LuaDLL.lua_gettop( L );

            if (count == 1) {
                Client.UI.Window.TransformFollowerHelper2D obj = (Client.UI.Window.TransformFollowerHelper2D)LuaManager.GetNetObject(L, 1);
                obj.StopLateTick();
                return 0;
            }
            LuaDLL.luaL_error( L, "Invalid arguments to method: Client.UI.Window.TransformFollowerHelper2D.StopLateTick, argument count $ = " + count );
            return 0;
        }
    }
}
