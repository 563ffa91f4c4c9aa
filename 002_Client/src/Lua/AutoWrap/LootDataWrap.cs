/*
 * Exposes Unique.Loot.LootData to Lua as a constructible record with getters only. New builds an
 * instance from four stack values, and the getters read DropID, MonsterTemplateID, Money and
 * DropItems back out. Every field entry has a null setter, and each callback returns the number of
 * values it pushed.
 */
using LuaInterface;
using System;

namespace Lua.AutoWrap
{
    public class LootDataWrap
    {
        public LootDataWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] m = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
            };

            LuaField[] f = new LuaField[]
            {
                new LuaField("DropID", get_DropID, null),
                new LuaField("MonsterTemplateID", get_MonsterTemplateID, null),
                new LuaField("Money", get_Money, null),
                new LuaField("DropItems", get_DropItems, null),
            };

            LuaManager.RegisterLib(L, "Unique.Loot.LootData", typeof(Unique.Loot.LootData), m, f, typeof(System.Object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The constructor needs exactly four arguments, in this order: drop ID, monster
            // template ID, money, and a DropItemData array. Any other count raises an error; for
            // example, three arguments report a message ending in LootData.New3.
            if (count == 4)
            {
                // Lua numbers are narrowed by explicit casts: the two IDs to Int32 and money to
                // Int64. Slot 4 must already hold a DropItemData array object, which GetNetObject
                // returns for the cast.
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 1);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int64 arg2 = (System.Int64)LuaManager.GetNumber(L, 3);
                Unique.Loot.DropItemData[] arg3 = (Unique.Loot.DropItemData[])LuaManager.GetNetObject(L, 4);
                Unique.Loot.LootData o = new Unique.Loot.LootData(arg0,arg1,arg2,arg3);
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to ctor method: Unique.Loot.LootData.New" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Unique.Loot.LootData));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_DropID(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index DropID on a nil value");
            }

            Unique.Loot.LootData obj = (Unique.Loot.LootData)o;
            LuaManager.Push(L, obj.DropID);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_MonsterTemplateID(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index MonsterTemplateID on a nil value");
            }

            Unique.Loot.LootData obj = (Unique.Loot.LootData)o;
            LuaManager.Push(L, obj.MonsterTemplateID);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Money(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Money on a nil value");
            }

            Unique.Loot.LootData obj = (Unique.Loot.LootData)o;
            LuaManager.Push(L, obj.Money);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_DropItems(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index DropItems on a nil value");
            }

            Unique.Loot.LootData obj = (Unique.Loot.LootData)o;
            // Unlike the scalar fields above, the array is pushed through the generic Push
            // overload with DropItemData as the element type.
            LuaManager.Push<Unique.Loot.DropItemData>(L, obj.DropItems);
            return 1;
        }
    }
}
