/*
 * Exposes Client.StageUnits.ClientObjectType to Lua as a set of read-only integer codes, a lookup
 * collection, a string conversion and a no-argument constructor. Register lists the methods and
 * fields and passes them to LuaManager.RegisterLib under the type's full name. Each code getter
 * pushes a number written in this file instead of reading it from ClientObjectType, so what Lua
 * sees comes only from these literals. __tostring turns an integer code into a name through the
 * static ClientObjectType.ToString.
 */
namespace Lua.AutoWrap
{
    using System;
    using System.Collections.Generic;
    using LuaInterface;

    public class ClientObjectTypeWrap
    {
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[] { 
                new LuaMethod("New", new LuaCSFunction(ClientObjectTypeWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(ClientObjectTypeWrap.GetClassType)), new LuaMethod("__tostring", new LuaCSFunction(ClientObjectTypeWrap.__tostring))
             };
            // Every field has a null setter, so scripts can read but not assign them; the codes
            // run from 0x41 for Player to 0x4a for StatueMark, rising by one in the order of this
            // table.
            LuaField[] fields = new LuaField[] { 
                new LuaField("Player", new LuaCSFunction(ClientObjectTypeWrap.get_Player), null), new LuaField("Monster", new LuaCSFunction(ClientObjectTypeWrap.get_Monster), null), new LuaField("NormalDoor", new LuaCSFunction(ClientObjectTypeWrap.get_NormalDoor), null), new LuaField("Gadget", new LuaCSFunction(ClientObjectTypeWrap.get_Gadget), null), new LuaField("HostPlayer", new LuaCSFunction(ClientObjectTypeWrap.get_HostPlayer), null), new LuaField("Pet", new LuaCSFunction(ClientObjectTypeWrap.get_Pet), null), 
                new LuaField("HealthGlobe", new LuaCSFunction(ClientObjectTypeWrap.get_HealthGlobe), null), new LuaField("RareMonster", new LuaCSFunction(ClientObjectTypeWrap.get_RareMonster), null), new LuaField("PlayerStatue", new LuaCSFunction(ClientObjectTypeWrap.get_PlayerStatue), null), new LuaField("StatueMark", new LuaCSFunction(ClientObjectTypeWrap.get_StatueMark), null), new LuaField("ObjectTypes", new LuaCSFunction(ClientObjectTypeWrap.get_ObjectTypes), null)
             };
            LuaManager.RegisterLib(L, "Client.StageUnits.ClientObjectType", typeof(Client.StageUnits.ClientObjectType), regs, fields, typeof(Unique.StageUnits.ObjectType));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            // Used as the __tostring metamethod, so Lua calls it with one value; that value is
            // read as a number and cast to int before the lookup.
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                int objectType = (int) LuaManager.GetNumber(L, 1);
                string pStr = Client.StageUnits.ClientObjectType.ToString(objectType);
                // The name is pushed as a Lua string and counted as one result.
                LuaDLL.lua_pushstring(L, pStr);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method Client.StageUnits.ClientObjectType.ToString, expected: method(self,int), got:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Gadget(IntPtr L)
        {
            LuaManager.Push(L, 0x44);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_HealthGlobe(IntPtr L)
        {
            LuaManager.Push(L, 0x47);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_HostPlayer(IntPtr L)
        {
            LuaManager.Push(L, 0x45);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Monster(IntPtr L)
        {
            LuaManager.Push(L, 0x42);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_NormalDoor(IntPtr L)
        {
            LuaManager.Push(L, 0x43);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ObjectTypes(IntPtr L)
        {
            // Pushes the whole ObjectTypes collection through the generic Push overload for
            // int-to-string pairs, leaving a single value on the stack.
            LuaManager.Push<KeyValuePair<int, string>>(L, Client.StageUnits.ClientObjectType.ObjectTypes);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Pet(IntPtr L)
        {
            // Decimal 70 is 0x46, which sits between HostPlayer at 0x45 and HealthGlobe at 0x47 in
            // the sequence.
            LuaManager.Push(L, 70);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Player(IntPtr L)
        {
            LuaManager.Push(L, 0x41);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_PlayerStatue(IntPtr L)
        {
            LuaManager.Push(L, 0x49);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_RareMonster(IntPtr L)
        {
            LuaManager.Push(L, 0x48);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_StatueMark(IntPtr L)
        {
            LuaManager.Push(L, 0x4a);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object of the wrapped class, not an instance of it.
            LuaManager.Push(L, typeof(Client.StageUnits.ClientObjectType));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Only the zero-argument form is accepted; a call with even one argument reaches the
            // Lua error below.
            if (count == 0)
            {
                Client.StageUnits.ClientObjectType objectType = new Client.StageUnits.ClientObjectType();
                LuaManager.Push(L, objectType);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.StageUnits.ClientObjectType.New" + count);
            return 0;
        }
    }
}
