/*
 * Exposes the client character types DemoNPCManager, DemoNPC and DemoPetManager to Lua scripts,
 * with one wrapper class for each. Each Register call builds arrays of method and field entries
 * whose Lua names come from ProtectedStrings.Table by numeric key. It then passes them to
 * LuaManager.RegisterLib along with the Lua-visible type name and a base type. Every callback
 * follows the Lua C-function contract: it reads its target from slot 1 and any arguments from
 * later slots, calls the C# member, pushes any result and returns how many values it pushed.
 * Except for GetClassType, the Instance getters and the DemoPetPos and IsDemoPetModelDone
 * accessors, each callback first checks lua_gettop against one exact argument count and reports a
 * mismatch through luaL_error.
 */
using Client.Character;
using LuaInterface;
using UnityEngine;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Bridges the DemoNPCManager type to Lua. Its instance methods are called with Lua colon
    /// syntax, so the object itself is always the first stack slot.
    /// </summary>
    public class DemoNPCManagerWrap
    {
        public static void Register(System.IntPtr L)
        {
            // Keys such as 157220, 157230, 38868, 339798 and 339816 are reused by the other
            // wrappers, so those Lua names are the same across these types.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(ProtectedStrings.Table.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(ProtectedStrings.Table.Get(157230), new LuaCSFunction(GetClassType)),
                new LuaMethod(ProtectedStrings.Table.Get(339798), new LuaCSFunction(Dispose)),
                new LuaMethod(ProtectedStrings.Table.Get(339816), new LuaCSFunction(DisposeEx)),
                new LuaMethod(ProtectedStrings.Table.Get(339838), new LuaCSFunction(GetDemoNPC)),
                new LuaMethod(ProtectedStrings.Table.Get(38868), new LuaCSFunction(Tick))
            };
            // Instance is registered with a getter and a null setter, so only reading is wired up
            // here.
            LuaField[] fields = new LuaField[]
            {
                new LuaField(ProtectedStrings.Table.Get(184008), new LuaCSFunction(get_Instance), null)
            };
            // The string is the name Lua code sees. Object is passed as the base type, unlike
            // DemoNPC, which is passed NPC.
            LuaManager.RegisterLib(L, "Client.Character.DemoNPCManager", typeof(DemoNPCManager), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // New takes no arguments. DemoNPCManager.New() gives a count of 0 and succeeds, while
            // DemoNPCManager:New() passes the table, gives a count of 1 and goes to the error
            // branch.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                DemoNPCManager manager = new DemoNPCManager();
                LuaManager.Push(L, manager);
                return 1;
            }
            // The message is the table text with the received count appended. For example, a count
            // of 1 yields that text followed by "1".
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(339862), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            // Reads nothing from the stack, so it returns the Type no matter what arguments the
            // call passes.
            LuaManager.Push(L, typeof(DemoNPCManager));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Dispose(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                // GetNetObject fetches the object in slot 1. The explicit cast throws
                // InvalidCastException if that object is not a DemoNPCManager.
                DemoNPCManager manager = (DemoNPCManager)LuaManager.GetNetObject(L, 1);
                manager.Dispose();
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(339976), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DisposeEx(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                // Casts to System.IDisposable rather than to DemoNPCManager, so any disposable
                // object passed from Lua is accepted and handed to ExtendedIDisposable.DisposeEx.
                System.IDisposable disposable = (System.IDisposable)LuaManager.GetNetObject(L, 1);
                Unique.ExtendedIDisposable.DisposeEx(disposable);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(340098), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetDemoNPC(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                DemoNPCManager manager = (DemoNPCManager)LuaManager.GetNetObject(L, 1);
                // The NPC returned by the manager is pushed as the single result. That is why this
                // path returns 1, while Dispose and Tick return 0.
                DemoNPC npc = manager.GetDemoNPC();
                LuaManager.Push(L, npc);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(340224), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Tick(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Two slots means the manager plus a time step. For example, mgr:Tick(0.016) gives a
            // count of 2, while mgr:Tick() gives 1 and raises the error.
            if (count == 2)
            {
                DemoNPCManager manager = (DemoNPCManager)LuaManager.GetNetObject(L, 1);
                // The Lua number is narrowed to float before it reaches the manager's Tick.
                float deltaTime = (float)LuaManager.GetNumber(L, 2);
                manager.Tick(deltaTime);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(340352), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(System.IntPtr L)
        {
            // A static property read. No argument count is checked, and nothing is read from the
            // stack.
            LuaManager.Push(L, DemoNPCManager.Instance);
            return 1;
        }
    }

    /// <summary>
    /// Bridges DemoNPC to Lua. It exposes no dispose entries and no fields, only construction, type
    /// lookup, visibility callbacks and Tick.
    /// </summary>
    public class DemoNPCWrap
    {
        public static void Register(System.IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(ProtectedStrings.Table.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(ProtectedStrings.Table.Get(157230), new LuaCSFunction(GetClassType)),
                new LuaMethod(ProtectedStrings.Table.Get(340468), new LuaCSFunction(OnHide)),
                new LuaMethod(ProtectedStrings.Table.Get(340484), new LuaCSFunction(OnShow)),
                new LuaMethod(ProtectedStrings.Table.Get(38868), new LuaCSFunction(Tick))
            };
            // An empty array, not null, is passed when the type exposes no fields.
            LuaField[] fields = new LuaField[0];
            // NPC is passed as the base type here, where the two manager wrappers pass object.
            LuaManager.RegisterLib(L, "Client.Character.DemoNPC", typeof(DemoNPC), methods, fields, typeof(NPC));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                // Builds a DemoNPC with its parameterless constructor and pushes it as the one
                // result.
                DemoNPC npc = new DemoNPC();
                LuaManager.Push(L, npc);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(340500), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(DemoNPC));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnHide(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // OnHide expects the NPC plus one integer argument, so npc:OnHide(1) gives a count of
            // 2.
            if (count == 2)
            {
                DemoNPC npc = (DemoNPC)LuaManager.GetNetObject(L, 1);
                // The Lua number is converted with an explicit int cast before it is passed on.
                int arg = (int)LuaManager.GetNumber(L, 2);
                npc.OnHide(arg);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(340600), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int OnShow(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // OnShow expects the NPC plus three integer arguments. For example, npc:OnShow(1, 2,
            // 3) gives a count of 4, and any other count goes to the error branch.
            if (count == 4)
            {
                DemoNPC npc = (DemoNPC)LuaManager.GetNetObject(L, 1);
                int arg1 = (int)LuaManager.GetNumber(L, 2);
                int arg2 = (int)LuaManager.GetNumber(L, 3);
                int arg3 = (int)LuaManager.GetNumber(L, 4);
                int result = npc.OnShow(arg1, arg2, arg3);
                // The int returned by OnShow is pushed back as a Lua number, and the return value
                // of 1 tells Lua that one result is on the stack.
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(340706), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Tick(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                // Same pattern as the manager's Tick: the NPC is in slot 1 and the time step in
                // slot 2, narrowed to float.
                DemoNPC npc = (DemoNPC)LuaManager.GetNetObject(L, 1);
                float deltaTime = (float)LuaManager.GetNumber(L, 2);
                npc.Tick(deltaTime);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(340812), count));
            return 0;
        }
    }

    /// <summary>
    /// Bridges DemoPetManager to Lua. Besides lifecycle and Tick, it exposes pet movement, rotation
    /// and stop commands, a readable and writable position, and a read-only model-ready flag.
    /// </summary>
    public class DemoPetManagerWrap
    {
        public static void Register(System.IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(ProtectedStrings.Table.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(ProtectedStrings.Table.Get(157230), new LuaCSFunction(GetClassType)),
                new LuaMethod(ProtectedStrings.Table.Get(340914), new LuaCSFunction(DemoPetMove)),
                new LuaMethod(ProtectedStrings.Table.Get(340940), new LuaCSFunction(DemoPetRotateToCamera)),
                new LuaMethod(ProtectedStrings.Table.Get(340986), new LuaCSFunction(DemoPetRotateToNormal)),
                new LuaMethod(ProtectedStrings.Table.Get(341032), new LuaCSFunction(DemoPetStopMove)),
                new LuaMethod(ProtectedStrings.Table.Get(339798), new LuaCSFunction(Dispose)),
                new LuaMethod(ProtectedStrings.Table.Get(339816), new LuaCSFunction(DisposeEx)),
                new LuaMethod(ProtectedStrings.Table.Get(341066), new LuaCSFunction(GetDemoPet)),
                new LuaMethod(ProtectedStrings.Table.Get(38868), new LuaCSFunction(Tick))
            };
            // Of the three fields, only DemoPetPos is registered with a setter; Instance and
            // IsDemoPetModelDone pass null.
            LuaField[] fields = new LuaField[]
            {
                new LuaField(ProtectedStrings.Table.Get(184008), new LuaCSFunction(get_Instance), null),
                new LuaField(ProtectedStrings.Table.Get(341090), new LuaCSFunction(get_DemoPetPos), new LuaCSFunction(set_DemoPetPos)),
                new LuaField(ProtectedStrings.Table.Get(341114), new LuaCSFunction(get_IsDemoPetModelDone), null)
            };
            LuaManager.RegisterLib(L, "Client.Character.DemoPetManager", typeof(DemoPetManager), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                // Creates a separate manager rather than returning Instance. Lua code that wants
                // the shared one reads the Instance field instead.
                DemoPetManager manager = new DemoPetManager();
                LuaManager.Push(L, manager);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(341154), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            LuaManager.Push(L, typeof(DemoPetManager));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DemoPetMove(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                DemoPetManager manager = (DemoPetManager)LuaManager.GetNetObject(L, 1);
                // The target position is read as a Vector3 from slot 2, so a call looks like
                // mgr:DemoPetMove(pos) with a count of 2.
                Vector3 target = LuaManager.GetVector3(L, 2);
                manager.DemoPetMove(target);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(341268), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DemoPetRotateToCamera(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // The rotate and stop commands take only the manager. Passing any extra value raises
            // the count error.
            if (count == 1)
            {
                DemoPetManager manager = (DemoPetManager)LuaManager.GetNetObject(L, 1);
                manager.DemoPetRotateToCamera();
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(341398), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DemoPetRotateToNormal(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                DemoPetManager manager = (DemoPetManager)LuaManager.GetNetObject(L, 1);
                manager.DemoPetRotateToNormal();
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(341548), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DemoPetStopMove(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                DemoPetManager manager = (DemoPetManager)LuaManager.GetNetObject(L, 1);
                manager.DemoPetStopMove();
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(341698), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Dispose(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                // Calls the manager's own Dispose, while DisposeEx below goes through the
                // IDisposable cast instead.
                DemoPetManager manager = (DemoPetManager)LuaManager.GetNetObject(L, 1);
                manager.Dispose();
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(341836), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DisposeEx(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                System.IDisposable disposable = (System.IDisposable)LuaManager.GetNetObject(L, 1);
                Unique.ExtendedIDisposable.DisposeEx(disposable);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(341958), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetDemoPet(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                DemoPetManager manager = (DemoPetManager)LuaManager.GetNetObject(L, 1);
                DemoPet pet = manager.GetDemoPet();
                // Pushes whatever GetDemoPet returns as the single result.
                LuaManager.Push(L, pet);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(342084), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Tick(System.IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                DemoPetManager manager = (DemoPetManager)LuaManager.GetNetObject(L, 1);
                // The time step is narrowed to float, the same as in the other Tick wrappers.
                float deltaTime = (float)LuaManager.GetNumber(L, 2);
                manager.Tick(deltaTime);
                return 0;
            }
            LuaDLL.luaL_error(L, string.Concat(ProtectedStrings.Table.Get(342212), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Instance(System.IntPtr L)
        {
            // A static read of DemoPetManager.Instance, with no argument check.
            LuaManager.Push(L, DemoPetManager.Instance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_DemoPetPos(System.IntPtr L)
        {
            // The field accessors fetch the target with GetLuaObject and do not check the argument
            // count. They only reject a null target before casting.
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                // Raised when slot 1 yields no object. The message is a fixed table string, not
                // one built with a count.
                LuaDLL.luaL_error(L, ProtectedStrings.Table.Get(342328));
            }
            DemoPetManager manager = (DemoPetManager)target;
            LuaManager.Push(L, manager.DemoPetPos);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_DemoPetPos(System.IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, ProtectedStrings.Table.Get(342412));
            }
            DemoPetManager manager = (DemoPetManager)target;
            // The new value is read from slot 3. This matches Lua's __newindex order of object,
            // key, value, so slot 2 is left unread.
            manager.DemoPetPos = LuaManager.GetVector3(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsDemoPetModelDone(System.IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, ProtectedStrings.Table.Get(342496));
            }
            DemoPetManager manager = (DemoPetManager)target;
            // Pushes the manager's IsDemoPetModelDone value as the one result.
            LuaManager.Push(L, manager.IsDemoPetModelDone);
            return 1;
        }
    }
}
