/*
 * Exposes Client.AutoTest to Lua under the name Client.AutoTest: a parameterless constructor, the
 * instance methods Init, Reset, TargetStable and Tick, a read-only static Instance and a readable
 * and writable Start flag. Each instance-method callback expects the object in stack slot 1 and
 * checks the total argument count before calling through; a wrong count raises a Lua error instead
 * of invoking the method. The callbacks only forward calls, so the order in which Init, Tick and
 * Reset run is left to the Lua scripts.
 */
namespace Lua.AutoWrap
{
    using System;

    using LuaInterface;

    using Lua;

    public class AutoTestWrap
    {
        public AutoTestWrap() {
        }

        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod("New", New), new LuaMethod("GetClassType", GetClassType), new LuaMethod("Init", Init), new LuaMethod("Reset", Reset), new LuaMethod("TargetStable", TargetStable), new LuaMethod("Tick", Tick) };
            LuaField[] fields = new LuaField[] { new LuaField("Instance", get_Instance, null), new LuaField("Start", get_Start, set_Start) };
            LuaManager.RegisterLib(L, "Client.AutoTest", typeof(Client.AutoTest), methods, fields, typeof(object));
        }

        /// <summary>
        /// Accepts only zero arguments; any other count raises an error, for example ending in New1
        /// for one argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0) {
                Client.AutoTest obj = new Client.AutoTest();
                LuaManager.Push(L, obj);
                return 1;
            }
            else {
             	LuaDLL.luaL_error(L, "invalid arguments to method: Client.AutoTest.New" + count);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            LuaManager.Push(L, typeof(Client.AutoTest));
            return 1;
        }

        /// <summary>
        /// A count of 1 means only the object was passed; extra arguments are rejected rather than
        /// ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Init(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                Client.AutoTest obj = (Client.AutoTest)LuaManager.GetNetObject(L, 1);
                obj.Init();
                return 0;
            }
            else {
             	LuaDLL.luaL_error(L, "invalid arguments to method: Client.AutoTest.Init" + count);
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Reset(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                Client.AutoTest obj = (Client.AutoTest)LuaManager.GetNetObject(L, 1);
                obj.Reset();
                return 0;
            }
            else {
             	LuaDLL.luaL_error(L, "invalid arguments to method: Client.AutoTest.Reset" + count);
            }
            return 0;
        }

        /// <summary>
        /// Follows the same rule as Init: only the object, nothing else.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int TargetStable(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                Client.AutoTest obj = (Client.AutoTest)LuaManager.GetNetObject(L, 1);
                obj.TargetStable();
                return 0;
            }
            else {
             	LuaDLL.luaL_error(L, "invalid arguments to method: Client.AutoTest.TargetStable" + count);
            }
            return 0;
        }

        /// <summary>
        /// Takes the object plus one number, cast to float before Tick receives it; a call with
        /// only the object fails with a message ending in Tick1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Tick(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2) {
                Client.AutoTest obj = (Client.AutoTest)LuaManager.GetNetObject(L, 1);
                float a;
                a = (float)LuaManager.GetNumber(L, 2);
                obj.Tick(a);
                return 0;
            }
            else {
             	LuaDLL.luaL_error(L, "invalid arguments to method: Client.AutoTest.Tick" + count);
            }
            return 0;
        }

        /// <summary>
        /// Static member: reads nothing from the stack and pushes the current Instance. With no
        /// setter registered, Lua can read it but cannot assign it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(IntPtr L) {
            LuaManager.Push(L, Client.AutoTest.Instance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Start(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Start on a nil value");
            }
            Client.AutoTest get_AutoTest_SelfRef = (Client.AutoTest)obj;
            LuaManager.Push(L, get_AutoTest_SelfRef.Start);
            return 1;
        }

        /// <summary>
        /// The new value is taken from slot 3 and converted through GetBoolean before it is
        /// assigned to Start.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Start(IntPtr L) {
            object obj = LuaManager.GetLuaObject(L, 1);
            if (obj == null) {
            	LuaDLL.luaL_error(L,"attempt to index Start on a nil value");
            }
            Client.AutoTest set_AutoTest_SelfRef= (Client.AutoTest)obj;
            set_AutoTest_SelfRef.Start = LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
