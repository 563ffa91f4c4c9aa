/*
 * Exposes Client.ShapeshiftingPet to Lua scripts. Register builds a table of callable methods and
 * a table of read-only properties and passes both to LuaManager.RegisterLib under the name
 * Client.ShapeshiftingPet, so Register must run on a Lua state before scripts can use these
 * entries. Each callback reads its arguments from the Lua stack, forwards them to the C# object
 * and returns how many values it pushed back. Instance methods expect the pet at stack index 1,
 * where a Lua colon call puts it, so every argument count checked below includes that object.
 */
using System;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class ShapeshiftingPetWrap
    {
        public ShapeshiftingPetWrap()
        {
        }

        public static void Register(IntPtr L)
        {
            // The strings are the names Lua scripts call, so renaming one here renames it for
            // every script while the C# method keeps its name.
            LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", New),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("Clear", Clear),
            new LuaMethod("EatFishRe", EatFishRe),
            new LuaMethod("MinusFishRestTimes", MinusFishRestTimes),
            new LuaMethod("SyncFishInfo", SyncFishInfo),
            };

            // Every entry passes null as the setter, so scripts get only a read path to these
            // properties.
            LuaField[] fields = new LuaField[]{
            new LuaField("PetTemplate", get_PetTemplate, null),
            new LuaField("PetResourceTemplate", get_PetResourceTemplate, null),
            new LuaField("PetGradationStatTemplate", get_PetGradationStatTemplate, null),
            new LuaField("PetStarTemplate", get_PetStarTemplate, null),
            new LuaField("PetId", get_PetId, null),
            new LuaField("RestTime", get_RestTime, null),
            };

            LuaManager.RegisterLib(L, "Client.ShapeshiftingPet", typeof(Client.ShapeshiftingPet), regs, fields, typeof(object));
        }

        /// <summary>
        /// The attribute marks the static method as a callback that native Lua code may invoke, and
        /// the returned int is the number of results left on the Lua stack for the caller.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The constructor takes no arguments, so it must be called with a dot, as
            // Client.ShapeshiftingPet.New(). A colon call would push the class table as well,
            // giving a count of 1 and raising the error below.
            if (count == 0)
            {
                Client.ShapeshiftingPet obj = new Client.ShapeshiftingPet();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // luaL_error raises a Lua error in the calling script, and the message has the
                // received argument count appended directly to the method name.
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShapeshiftingPet.New" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.ShapeshiftingPet));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Clear(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // A count of 1 means only the pet itself was passed, as in pet:Clear().
            if (count == 1)
            {
                Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)LuaManager.GetNetObject(L, 1);
                obj.Clear();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShapeshiftingPet.Clear" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int EatFishRe(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)LuaManager.GetNetObject(L, 1);
                // Lua numbers arrive as floating values, so the cast truncates toward zero. For
                // example, pet:EatFishRe(2.9) passes 2.
                int radio = (int)LuaManager.GetNumber(L, 2);
                obj.EatFishRe(radio);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShapeshiftingPet.EatFishRe" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int MinusFishRestTimes(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the pet itself is accepted here; any extra argument raises the error below.
            if (count == 1)
            {
                Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)LuaManager.GetNetObject(L, 1);
                obj.MinusFishRestTimes();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShapeshiftingPet.MinusFishRestTimes" + count);
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SyncFishInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // The count of 3 covers the pet plus two numbers. For example, pet:SyncFishInfo(101,
            // 30) gives cardId 101 and restTime 30.
            if (count == 3)
            {
                Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)LuaManager.GetNetObject(L, 1);
                int cardId = (int)LuaManager.GetNumber(L, 2);
                int restTime = (int)LuaManager.GetNumber(L, 3);
                obj.SyncFishInfo(cardId, restTime);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.ShapeshiftingPet.SyncFishInfo" + count);
                return 0;
            }
        }
        /// <summary>
        /// Property getters do not check the argument count. They read the object at index 1 and
        /// push exactly one value, which becomes the value of the field access in Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_PetTemplate(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            // A nil object raises a Lua error here, so execution never reaches the cast below with
            // null.
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PetTemplate on a nil value");
            }
            Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)o;
            LuaManager.Push(L, obj.PetTemplate);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_PetResourceTemplate(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PetResourceTemplate on a nil value");
            }
            Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)o;
            LuaManager.Push(L, obj.PetResourceTemplate);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_PetGradationStatTemplate(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PetGradationStatTemplate on a nil value");
            }
            Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)o;
            LuaManager.Push(L, obj.PetGradationStatTemplate);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_PetStarTemplate(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PetStarTemplate on a nil value");
            }
            Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)o;
            LuaManager.Push(L, obj.PetStarTemplate);
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_PetId(IntPtr L)
        {
            // Same pattern as the template getters: a nil object raises a Lua error, otherwise the
            // pet's PetId is pushed as the single result.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PetId on a nil value");
            }
            Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)o;
            LuaManager.Push(L, obj.PetId);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_RestTime(IntPtr L)
        {
            // The pushed RestTime is the value that SyncFishInfo sets from its third argument, as
            // far as the pet's own code does.
            object o = LuaManager.GetLuaObject(L, 1);
            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index RestTime on a nil value");
            }
            Client.ShapeshiftingPet obj = (Client.ShapeshiftingPet)o;
            LuaManager.Push(L, obj.RestTime);
            return 1;
        }
    }
}
