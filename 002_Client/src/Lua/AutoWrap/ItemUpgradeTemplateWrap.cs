/*
 * Exposes Metadata.ItemUpgradeTemplate to Lua with the same registration pattern as the item base
 * wrapper. Unlike that type, this one can be constructed from Lua through New, and it also
 * registers a __tostring entry. The static recipe helpers read instances from the stack, call the
 * C# methods and push back either a boolean or an enumerable list. Four getters, registered
 * without setters, expose the source and destination item ids and counts.
 */
namespace Lua.AutoWrap {
    using LuaInterface;
    using System;
    using Metadata;
    using Lua;
    using System.Collections.Generic;
    
    
    public class ItemUpgradeTemplateWrap {
        
        public ItemUpgradeTemplateWrap() {
        }
        
        public static void Register(System.IntPtr L) {
			// __tostring is registered in the method list under the Lua metamethod name. Whether
			// string conversion of an instance reaches it depends on how RegisterLib installs
			// these entries.
			LuaMethod[] regs = new LuaMethod[]{
					
					new LuaMethod("New", New),
					new LuaMethod("GetClassType", GetClassType),
					new LuaMethod("__tostring", __tostring),
					new LuaMethod("GetRecipeItems", GetRecipeItems),
					new LuaMethod("IsRecipeContainStockItem", IsRecipeContainStockItem),
					new LuaMethod("IsRecipeItemMatchStockItem", IsRecipeItemMatchStockItem),
			};

			// Four getters, each with a null setter, so Lua can read these fields but gets no
			// setter for them.
			LuaField[] fields = new LuaField[] {
					new LuaField("src_item_id", get_src_item_id, null),
					new LuaField("src_item_count", get_src_item_count, null),
					new LuaField("dst_item_id", get_dst_item_id, null),
					new LuaField("dst_item_count", get_dst_item_count, null),
			};

            LuaManager.RegisterLib(L, "Metadata.ItemUpgradeTemplate", typeof(Metadata.ItemUpgradeTemplate), regs, fields, typeof(Metadata.Template));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
            // New accepts zero arguments only; passing any argument raises the count error instead
            // of forwarding values to a constructor.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0) {
                Metadata.ItemUpgradeTemplate obj = new Metadata.ItemUpgradeTemplate();
                // The new instance is pushed as the single result.
                LuaManager.Push(L, obj);		
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemUpgradeTemplate.New" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Metadata.ItemUpgradeTemplate));
            return 1;
        }

		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __tostring(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Requires exactly one argument, the instance being converted, which is read from slot
            // 1.
            if (count == 1) {
                Metadata.ItemUpgradeTemplate obj = ((Metadata.ItemUpgradeTemplate)(LuaManager.GetNetObject(L, 1)));
                string s = obj.ToString();
                // The string from ToString is pushed directly with lua_pushstring.
                LuaDLL.lua_pushstring(L, s);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemUpgradeTemplate.new" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetRecipeItems(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0) {
                // GetRecipeItems is static and takes no arguments. The returned List is cast to
                // IEnumerable so the generic enumerable Push overload handles it.
                System.Collections.Generic.List<Metadata.ItemUpgradeTemplate> o = Metadata.ItemUpgradeTemplate.GetRecipeItems();
                LuaManager.Push<Metadata.ItemUpgradeTemplate>(L, (IEnumerable<Metadata.ItemUpgradeTemplate>)o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemUpgradeTemplate.GetRecipeItems" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IsRecipeContainStockItem(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // The argument order is fixed. Slot 1 holds the recipe, slot 2 an ItemBaseTemplate and
            // slot 3 a number cast to int, and they reach the static C# method in that order.
            if (count == 3) {
                Metadata.ItemUpgradeTemplate arg0 = ((Metadata.ItemUpgradeTemplate)(LuaManager.GetNetObject(L, 1)));
                Metadata.ItemBaseTemplate arg1 = ((Metadata.ItemBaseTemplate)(LuaManager.GetNetObject(L, 2)));
                int arg2 = ((int)(LuaManager.GetNumber(L, 3)));
                bool o = Metadata.ItemUpgradeTemplate.IsRecipeContainStockItem(arg0, arg1, arg2);
                // The result reaches Lua as a boolean, not a number.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemUpgradeTemplate.IsRecipeContainStockItem" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int IsRecipeItemMatchStockItem(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Takes two arguments, recipe first and item template second. A colon call on a
            // recipe, recipe:IsRecipeItemMatchStockItem(item), supplies the recipe in slot 1.
            if (count == 2) {
                Metadata.ItemUpgradeTemplate arg0 = ((Metadata.ItemUpgradeTemplate)(LuaManager.GetNetObject(L, 1)));
                Metadata.ItemBaseTemplate arg1 = ((Metadata.ItemBaseTemplate)(LuaManager.GetNetObject(L, 2)));
                bool o = Metadata.ItemUpgradeTemplate.IsRecipeItemMatchStockItem(arg0, arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemUpgradeTemplate.IsRecipeItemMatchStockItem" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_src_item_id(IntPtr L) {
            // Slot 1 must hold the instance, as in the other getters. A null object raises the
            // "attemp to index" error with the field name.
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemUpgradeTemplate self = ((Metadata.ItemUpgradeTemplate)(obj));
                Lua.LuaManager.Push(L, self.src_item_id);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index src_item_id on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_src_item_count(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemUpgradeTemplate self = ((Metadata.ItemUpgradeTemplate)(obj));
                Lua.LuaManager.Push(L, self.src_item_count);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index src_item_count on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_dst_item_id(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemUpgradeTemplate self = ((Metadata.ItemUpgradeTemplate)(obj));
                // The id is pushed through the overload matching its declared type, the same as
                // the other three fields.
                Lua.LuaManager.Push(L, self.dst_item_id);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index dst_item_id on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_dst_item_count(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemUpgradeTemplate self = ((Metadata.ItemUpgradeTemplate)(obj));
                Lua.LuaManager.Push(L, self.dst_item_count);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index dst_item_count on a nil value");
            }
            return 1;
        }
    }
}
