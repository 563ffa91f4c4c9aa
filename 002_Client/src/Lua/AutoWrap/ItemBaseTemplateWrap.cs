/*
 * Exposes Metadata.ItemBaseTemplate to Lua scripts. Register passes a table of callable entries
 * and a table of field getters to LuaManager.RegisterLib under the name
 * "Metadata.ItemBaseTemplate", with Metadata.Template as the final type argument. Each callback
 * follows the same pattern: it reads its arguments from the Lua stack, checks the argument count
 * where it takes any, calls the matching C# member, pushes the result and returns the number of
 * values it left on the stack. Register must run against a Lua state before scripts can reach any
 * of these entries.
 */
namespace Lua.AutoWrap {
    using LuaInterface;
    using System;
    using Metadata;
    using Lua;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Holds no state of its own; the callbacks are static methods, as the MonoPInvokeCallback
    /// attribute requires for delegates handed to native Lua.
    /// </summary>
    public class ItemBaseTemplateWrap {
        
        public ItemBaseTemplateWrap() {
        }
        
        /// <summary>
        /// The strings in the two tables become the names Lua sees, so renaming one changes what
        /// scripts must call while the C# delegate stays the same.
        /// </summary>
        public static void Register(System.IntPtr L) {
			// Method entries: New, GetClassType, an instance wrapper (GetQuality) and three static
			// wrappers (GetTemplate, GetTemplateTable, Init).
			LuaMethod[] regs = new LuaMethod[]{
					
					new LuaMethod("New", New),
					new LuaMethod("GetClassType", GetClassType),
					new LuaMethod("GetQuality", GetQuality),
					new LuaMethod("GetTemplate", GetTemplate),
					new LuaMethod("GetTemplateTable", GetTemplateTable),
					new LuaMethod("Init", Init),
			};

			// Each of these seventeen fields gets a getter and a null setter, so Lua can read the
			// values but no setter is registered for any of them.
			LuaField[] fields = new LuaField[] {
					new LuaField("name", get_name, null),
					new LuaField("description", get_description, null),
					new LuaField("item_type", get_item_type, null),
					new LuaField("icon_texture_path", get_icon_texture_path, null),
					new LuaField("model_path", get_model_path, null),
					new LuaField("loot_model_path", get_loot_model_path, null),
					new LuaField("quality", get_quality, null),
					new LuaField("buying_price", get_buying_price, null),
					new LuaField("sellable", get_sellable, null),
					new LuaField("selling_price", get_selling_price, null),
					new LuaField("selling_price_type", get_selling_price_type, null),
					new LuaField("career_mask", get_career_mask, null),
					new LuaField("required_level", get_required_level, null),
					new LuaField("item_level", get_item_level, null),
					new LuaField("pile_limit", get_pile_limit, null),
					new LuaField("experience_multiplier", get_experience_multiplier, null),
					new LuaField("source_description", get_source_description, null),
			};

            // Metadata.Template is the final type argument; ItemUpgradeTemplateWrap passes the
            // same type, and GetTemplateTable's entries are typed as Metadata.Template as well.
            LuaManager.RegisterLib(L, "Metadata.ItemBaseTemplate", typeof(Metadata.ItemBaseTemplate), regs, fields, typeof(Metadata.Template));
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L) {
			// Scripts cannot construct this type. New raises a Lua error saying metadata cannot be
			// instantiated instead of creating an object.
			LuaDLL.luaL_error(L, "metadata 无法实例化");
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L) {
            // Ignores any arguments and pushes the System.Type object for ItemBaseTemplate as its
            // one result.
            Lua.LuaManager.Push(L, typeof(Metadata.ItemBaseTemplate));
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetQuality(IntPtr L) {
			// lua_gettop gives the argument count, and exactly one is required: the instance. A
			// Lua call written obj:GetQuality() passes one argument, while obj.GetQuality() passes
			// none and hits the error below.
			int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                Metadata.ItemBaseTemplate obj = ((Metadata.ItemBaseTemplate)(LuaManager.GetNetObject(L, 1)));
                // The Client.StockItemQuality result is cast to its int value so Lua receives a
                // plain number; Lua code comparing it must use the enum's numeric values.
                Client.StockItemQuality o = obj.GetQuality();
                LuaDLL.lua_pushnumber(L, ((int)(o)));
                return 1;
            }
            // The count is appended with no separator, so a call with two arguments produces a
            // message ending in "GetQuality2".
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemBaseTemplate.GetQuality" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetTemplate(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 1) {
                // GetTemplate is static on the C# side. Its single Lua argument is read as a
                // number and cast to int before the lookup.
                int arg0 = ((int)(LuaManager.GetNumber(L, 1)));
                Metadata.ItemBaseTemplate o = Metadata.ItemBaseTemplate.GetTemplate(arg0);
                // The lookup result is pushed unchanged; what a null result becomes in Lua is
                // decided inside LuaManager.Push.
                LuaManager.Push(L, o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemBaseTemplate.GetTemplate" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetTemplateTable(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            // Takes no arguments at all, so a colon-style call on an instance (one argument)
            // raises the count error.
            if (count == 0) {
                Metadata.TemplateTable o = Metadata.ItemBaseTemplate.GetTemplateTable();
                // The explicit cast to IEnumerable<KeyValuePair<int, Metadata.Template>> selects
                // the generic enumerable Push overload instead of the plain object overload.
                LuaManager.Push<KeyValuePair<int, Metadata.Template>>(L, (IEnumerable<KeyValuePair<int, Metadata.Template>>)o);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemBaseTemplate.GetTemplateTable" + count);
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Init(IntPtr L) {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0) {
                // Init produces no value, so the callback reports zero results.
                Metadata.ItemBaseTemplate.Init();
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.ItemBaseTemplate.Init" + count);
            return 0;
        }
        
        /// <summary>
        /// Every getter below has the same shape. It takes the indexed object from stack slot 1 and
        /// raises a Lua error if that object is null. Otherwise it casts the object to
        /// ItemBaseTemplate and pushes one field.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_name(IntPtr L) {
            // A null from GetLuaObject goes to the error branch instead of reaching the cast; a
            // non-null object of another type would fail at the cast.
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                // The explicit string cast selects the string overload of Push; description and
                // source_description use the same cast.
                Lua.LuaManager.Push(L, ((string)(self.name)));
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index name on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_description(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, ((string)(self.description)));
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index description on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_item_type(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                // Pushed without a cast, so the Push overload is chosen from the declared type of
                // item_type.
                Lua.LuaManager.Push(L, self.item_type);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index item_type on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_icon_texture_path(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.icon_texture_path);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index icon_texture_path on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_model_path(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.model_path);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index model_path on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_loot_model_path(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.loot_model_path);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index loot_model_path on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_quality(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                // Passes quality through the overload matching its declared type, unlike
                // GetQuality, which converts its enum result to int first.
                Lua.LuaManager.Push(L, self.quality);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index quality on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_buying_price(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.buying_price);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index buying_price on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_sellable(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.sellable);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index sellable on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_selling_price(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.selling_price);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index selling_price on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_selling_price_type(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.selling_price_type);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index selling_price_type on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_career_mask(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.career_mask);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index career_mask on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_required_level(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.required_level);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index required_level on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_item_level(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.item_level);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index item_level on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_pile_limit(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.pile_limit);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index pile_limit on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_experience_multiplier(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                Lua.LuaManager.Push(L, self.experience_multiplier);
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index experience_multiplier on a nil value");
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_source_description(IntPtr L) {
            object obj = Lua.LuaManager.GetLuaObject(L, 1);
            if ((obj != null)) {
                Metadata.ItemBaseTemplate self = ((Metadata.ItemBaseTemplate)(obj));
                // Uses the same string cast as name and description so the string overload of Push
                // is chosen.
                Lua.LuaManager.Push(L, ((string)(self.source_description)));
            }
            else {
                LuaDLL.luaL_error(L, "attemp to index source_description on a nil value");
            }
            return 1;
        }
    }
}
