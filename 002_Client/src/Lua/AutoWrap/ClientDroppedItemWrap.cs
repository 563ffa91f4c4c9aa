/*
 * Exposes Client.Loot.ClientDroppedItem to Lua through static callbacks registered under that
 * type's full name. Register builds the method table and the read-only IsGold field, then hands
 * both to LuaManager.RegisterLib. Each callback reads its arguments by Lua stack position, with
 * the item itself at index 1 for instance calls. It forwards them to the matching
 * ClientDroppedItem member and returns how many values it pushed back. The argument count is
 * checked before any read, and a wrong count raises a Lua error that names the expected signature.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;
    using UnityEngine;

    public class ClientDroppedItemWrap
    {
        public static void Register(IntPtr L)
        {
            // The strings in this table are the names Lua code calls, so renaming one breaks
            // scripts even if the C# method keeps its name; SetQulityModel keeps the spelling of
            // the wrapped member.
            LuaMethod[] regs = new LuaMethod[] { 
                new LuaMethod("New", new LuaCSFunction(ClientDroppedItemWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(ClientDroppedItemWrap.GetClassType)), new LuaMethod("ApplyText", new LuaCSFunction(ClientDroppedItemWrap.ApplyText)), new LuaMethod("Destroy", new LuaCSFunction(ClientDroppedItemWrap.Destroy)), new LuaMethod("SetQulityModel", new LuaCSFunction(ClientDroppedItemWrap.SetQulityModel)), new LuaMethod("SetQulityModelOffset", new LuaCSFunction(ClientDroppedItemWrap.SetQulityModelOffset))
             };
            // IsGold has a getter and a null setter, so Lua can read it but has no assignment path
            // through this wrapper.
            LuaField[] fields = new LuaField[] { new LuaField("IsGold", new LuaCSFunction(ClientDroppedItemWrap.get_IsGold), null) };
            // The string is the path Lua uses to reach the type, and it is paired with the typeof
            // argument beside it.
            LuaManager.RegisterLib(L, "Client.Loot.ClientDroppedItem", typeof(Client.Loot.ClientDroppedItem), regs, fields, typeof(Unique.Loot.DroppedItem));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ApplyText(IntPtr L)
        {
            // lua_gettop gives the number of arguments on the stack; a colon call
            // item:ApplyText(t, c, b) yields 4 because the item counts as the first.
            int count = LuaDLL.lua_gettop(L);
            if (count == 4)
            {
                Client.Loot.ClientDroppedItem item = (Client.Loot.ClientDroppedItem) LuaManager.GetNetObject(L, 1);
                string text = LuaManager.GetString(L, 2);
                Color colour = LuaManager.GetColor(L, 3);
                bool isUsingColor = LuaManager.GetBoolean(L, 4);
                item.ApplyText(text, colour, isUsingColor);
                // Returning 0 tells Lua the call produced no results.
                return 0;
            }
            // luaL_error raises a Lua error and does not come back to this method, so the return
            // that follows is not reached.
            LuaDLL.luaL_error(L, "invalid arguments to method Client.Loot.ClientDroppedItem.ApplyText, expected: method(self,string,Color,bool), got:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Destroy(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1)
            {
                Client.Loot.ClientDroppedItem item = (Client.Loot.ClientDroppedItem) LuaManager.GetNetObject(L, 1);
                item.Destroy();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method Client.Loot.ClientDroppedItem.Destroy, expected: method(self), got:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsGold(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);
            // A null object means Lua indexed IsGold on nil; luaL_error then stops the call before
            // the cast below could run on null.
            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsGold on a nil value");
            }
            Client.Loot.ClientDroppedItem item = (Client.Loot.ClientDroppedItem) obj;
            LuaManager.Push(L, item.IsGold);
            // One result, the pushed IsGold value, goes back to Lua.
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Takes no arguments and pushes the System.Type of the wrapped class rather than an
            // instance.
            LuaManager.Push(L, typeof(Client.Loot.ClientDroppedItem));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // The first branch runs when CheckTypes accepts the four arguments as int, int, long,
            // int; on this path the id at position 3 is read as a long, so a value such as
            // 5000000000 keeps its size.
            if ((count == 4) && LuaManager.CheckTypes(L, 1, typeof(int), typeof(int), typeof(long), typeof(int)))
            {
                int typeId = (int) LuaManager.GetNumber(L, 1);
                int level = (int) LuaManager.GetNumber(L, 2);
                long id = (long) LuaManager.GetNumber(L, 3);
                int quantity = (int) LuaManager.GetNumber(L, 4);
                Client.Loot.ClientDroppedItem newItem = new Client.Loot.ClientDroppedItem(typeId, level, id, quantity);
                LuaManager.Push(L, newItem);
                return 1;
            }
            // Reached when there are four arguments but the type check fails; here every argument,
            // including the id at position 3, goes through an int cast before the constructor
            // runs.
            if (count == 4)
            {
                int typeIdArg = (int) LuaManager.GetNumber(L, 1);
                int levelArg = (int) LuaManager.GetNumber(L, 2);
                int idArg = (int) LuaManager.GetNumber(L, 3);
                int quantityArg = (int) LuaManager.GetNumber(L, 4);
                Client.Loot.ClientDroppedItem item = new Client.Loot.ClientDroppedItem(typeIdArg, levelArg, idArg, quantityArg);
                LuaManager.Push(L, item);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.Loot.ClientDroppedItem.New" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetQulityModel(IntPtr L)
        {
            // Expects self plus one string, so a colon call item:SetQulityModel(name) gives a
            // count of 2.
            int count = LuaDLL.lua_gettop(L);
            if (count == 2)
            {
                Client.Loot.ClientDroppedItem item = (Client.Loot.ClientDroppedItem) LuaManager.GetNetObject(L, 1);
                string model = LuaManager.GetString(L, 2);
                item.SetQulityModel(model);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method Client.Loot.ClientDroppedItem.SetQulityModel, expected: method(self,string), got:" + count);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SetQulityModelOffset(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Four stack slots hold the item, then the position, rotation and scale vectors; they
            // are read in that order and passed in the same order.
            if (count == 4)
            {
                Client.Loot.ClientDroppedItem item = (Client.Loot.ClientDroppedItem) LuaManager.GetNetObject(L, 1);
                Vector3 position = LuaManager.GetVector3(L, 2);
                Vector3 rotation = LuaManager.GetVector3(L, 3);
                Vector3 scale = LuaManager.GetVector3(L, 4);
                item.SetQulityModelOffset(position, rotation, scale);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method Client.Loot.ClientDroppedItem.SetQulityModelOffset, expected: method(self,Vector3,Vector3,Vector3), got:" + count);
            return 0;
        }
    }
}
