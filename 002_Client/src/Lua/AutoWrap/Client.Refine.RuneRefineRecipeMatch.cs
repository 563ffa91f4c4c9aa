/*
 * Exposes the static recipe-matching helpers of Client.Refine.RuneRefineRecipeMatch to Lua under
 * the same dotted name. Register builds the method table and passes it to LuaManager.RegisterLib.
 * Each helper callback checks the Lua argument count, converts stack values into C# arguments,
 * calls the static method and pushes its result. A call with the wrong argument count raises a Lua
 * error instead.
 */
using Lua;
using LuaInterface;
using System;
using System.Collections.Generic;

namespace Lua.AutoWrap
{
    public class RuneRefineRecipeMatchWrap
    {
        public static void Register(IntPtr L)
        {
            LuaMethod[] regs = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("CheckRecipeMaterialEnough", CheckRecipeMaterialEnough),
                new LuaMethod("FindHighestMatchedRecipe", FindHighestMatchedRecipe),
            };

            // No fields or properties are exposed, so Lua sees only the four methods listed above.
            LuaField[] fields = new LuaField[0];

            LuaManager.RegisterLib(L, "Client.Refine.RuneRefineRecipeMatch", typeof(Client.Refine.RuneRefineRecipeMatch), regs, fields, typeof(System.Object));
        }


        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // Always raises a Lua error, so scripts cannot create instances and must call the
            // helpers on the class table.
            LuaDLL.luaL_error(L, "Client.Refine.RuneRefineRecipeMatch class does not have a constructor function");
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.Refine.RuneRefineRecipeMatch));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int CheckRecipeMaterialEnough(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Both helpers are static, so no self value is expected on the stack: the template
            // sits at slot 1 and the stock item list at slot 2. A non-null value of another type
            // makes the explicit cast throw InvalidCastException.
            if (count == 2)
            {
                Metadata.ItemUpgradeTemplate arg0 = (Metadata.ItemUpgradeTemplate)LuaManager.GetNetObject(L, 1);
                System.Collections.Generic.List<Client.Stock.StockItem> arg1 = (System.Collections.Generic.List<Client.Stock.StockItem>)LuaManager.GetNetObject(L, 2);
                bool o = Client.Refine.RuneRefineRecipeMatch.CheckRecipeMaterialEnough(arg0, arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }

            // The count is appended with no separator, so a call with three values reports
            // "...CheckRecipeMaterialEnough3".
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Refine.RuneRefineRecipeMatch.CheckRecipeMaterialEnough" + count);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int FindHighestMatchedRecipe(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // LuaManager turns the Lua value at slot 1 into a List<int> before the lookup
                // runs.
                List<int> arg0 = LuaManager.GetList_Int32(L, 1);
                Metadata.ItemUpgradeTemplate o = Client.Refine.RuneRefineRecipeMatch.FindHighestMatchedRecipe(arg0);
                LuaManager.Push(L, o);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.Refine.RuneRefineRecipeMatch.FindHighestMatchedRecipe" + count);
            return 0;
        }
    }
}
