/*
 * Exposes Metadata.MapTowerStoreyTemplate to Lua scripts as a library named
 * MapTowerStoreyTemplate. Register builds two tables, one of callable functions and one of named
 * fields, and passes both to LuaManager.RegisterLib along with the wrapped type and
 * Metadata.Template. Every callback follows the Lua C-function convention: it reads arguments from
 * the stack at L, pushes any result, and returns how many values it pushed. The method callbacks
 * check the argument count with lua_gettop and raise a Lua error when it does not match. Each
 * field getter reads the target object from stack slot 1 and pushes one of its members. No state
 * is kept between calls.
 */
namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds only static callbacks; the public parameterless constructor does nothing, and no
    /// callback uses an instance of this class.
    /// </summary>
    public class MapTowerStoreyTemplateWrap
    {
        public MapTowerStoreyTemplateWrap()
        {
        }

        /// <summary>
        /// Must run on a live Lua state before any script refers to MapTowerStoreyTemplate, since
        /// the library name, its functions and its fields become reachable only through the
        /// RegisterLib call at the end.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Each entry pairs the name Lua code uses with a static callback below. New and
            // GetMapTowerStoreyItem are called as library functions, GetClassType hands back the
            // wrapped Type, and __tostring is the standard Lua metamethod name for string
            // conversion.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]
            {
                new Lua.LuaMethod("New", New),
                new Lua.LuaMethod("GetClassType", GetClassType),
                new Lua.LuaMethod("__tostring", __tostring),
                new Lua.LuaMethod("GetMapTowerStoreyItem", GetMapTowerStoreyItem),
            };

            // All 22 fields get a getter and pass null as the third argument, so this class
            // supplies no write callback for any of them.
            Lua.LuaField[] fields = new Lua.LuaField[]
            {
                new Lua.LuaField("isKeyNode", get_isKeyNode, null),
                new Lua.LuaField("isShowAward", get_isShowAward, null),
                new Lua.LuaField("luck", get_luck, null),
                new Lua.LuaField("stageId", get_stageId, null),
                new Lua.LuaField("lowItemId", get_lowItemId, null),
                new Lua.LuaField("highItemId", get_highItemId, null),
                new Lua.LuaField("requiredPower", get_requiredPower, null),
                new Lua.LuaField("recommendPower", get_recommendPower, null),
                new Lua.LuaField("limitLevel", get_limitLevel, null),
                new Lua.LuaField("background", get_background, null),
                new Lua.LuaField("name", get_name, null),
                new Lua.LuaField("description", get_description, null),
                new Lua.LuaField("monsterLevel", get_monsterLevel, null),
                new Lua.LuaField("attack", get_attack, null),
                new Lua.LuaField("armor", get_armor, null),
                new Lua.LuaField("hp", get_hp, null),
                new Lua.LuaField("randomAffixesCount", get_randomAffixesCount, null),
                new Lua.LuaField("elements_fire", get_elements_fire, null),
                new Lua.LuaField("elements_ice", get_elements_ice, null),
                new Lua.LuaField("elements_lightning", get_elements_lightning, null),
                new Lua.LuaField("elements_main_element", get_elements_main_element, null),
                new Lua.LuaField("fixedAffixes", get_fixedAffixes, null),
            };

            // The string is the global name scripts use, so renaming it breaks every script that
            // refers to MapTowerStoreyTemplate; the two typeof arguments tie the library to the
            // wrapped type and to Metadata.Template.
            Lua.LuaManager.RegisterLib(L, "MapTowerStoreyTemplate", typeof(Metadata.MapTowerStoreyTemplate), methods, fields, typeof(Metadata.Template));
        }

        /// <summary>
        /// MonoPInvokeCallback marks the method as one native Lua code may call back into, which
        /// ahead-of-time compiled Mono runtimes need for delegates handed to native code; every
        /// callback below carries the same attribute.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // A C function's stack starts out holding only its arguments, so lua_gettop here
            // equals the number of arguments the script passed.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // Only the argument-free form is accepted: MapTowerStoreyTemplate.New() has count 0
            // and yields a new instance, while New(5) has count 1 and falls through to the error.
            if (count == 0)
            {
                Metadata.MapTowerStoreyTemplate __cl_gen_ret = new Metadata.MapTowerStoreyTemplate();
                Lua.LuaManager.Push(L, __cl_gen_ret);
                // Returning 1 tells Lua that one result, the pushed instance, is on the stack.
                return 1;
            }
            
            // luaL_error raises a Lua error whose message includes the argument count; the return
            // 0 below exists because C# requires every path to return a value.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MapTowerStoreyTemplate.New, cur count:" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
			// Takes no arguments and pushes the System.Type object itself, so Lua code can reach
			// the wrapped type without having an instance.
			Lua.LuaManager.Push(L, typeof(Metadata.MapTowerStoreyTemplate));
            return 1;
        }
        
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int __tostring(System.IntPtr L)
        {
            // For string conversion Lua passes the value being converted as the only argument, so
            // any other count is treated as misuse.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                // The explicit cast throws InvalidCastException if slot 1 holds some other .NET
                // object; the text pushed is whatever the wrapped type's ToString returns.
                Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)Lua.LuaManager.GetNetObject(L, 1);
                string __cl_gen_ret = __cl_gen_to_be_invoked.ToString();
                // The string goes straight to lua_pushstring instead of through LuaManager.Push,
                // and one result is reported.
                LuaInterface.LuaDLL.lua_pushstring(L, __cl_gen_ret);
                return 1;
            }
            
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MapTowerStoreyTemplate.__tostring, cur count:" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetMapTowerStoreyItem(System.IntPtr L)
        {
            // Called as a library function rather than on an instance, so
            // MapTowerStoreyTemplate.GetMapTowerStoreyItem(12) arrives with count 1.
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1) 
            {
                // The int cast drops any fraction, so a Lua number 12.9 is looked up as 12.
                int buildId = (int)Lua.LuaManager.GetNumber(L, 1);
                Metadata.MapTowerStoreyTemplate __cl_gen_ret = Metadata.MapTowerStoreyTemplate.GetMapTowerStoreyItem(buildId);
                // The value returned by the static lookup is pushed as it is; this wrapper adds no
                // check of its own on it.
                Lua.LuaManager.Push(L, __cl_gen_ret);
                return 1;
            }
            
            // Reached for any count but 1, for example a call with no argument or with two.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MapTowerStoreyTemplate.GetMapTowerStoreyItem, cur count:" + count);
            return 0;
        }

        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isKeyNode(System.IntPtr L)
        {
            // Field reads arrive with the object in stack slot 1, and GetLuaObject returns the
            // .NET object for that slot.
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            // A null here means slot 1 maps to no instance; luaL_error raises a Lua error, which
            // in standard Lua does not return, so the cast below only sees a non-null object.
            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // The member is read at the moment of access, so a later change on the C# object shows
            // up on the next read from Lua.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.isKeyNode);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_isShowAward(System.IntPtr L)
        {
            // Same pattern as get_isKeyNode: resolve slot 1, reject null with the shared message,
            // cast, push one value.
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // The overload of LuaManager.Push is chosen by the static type of isShowAward, so
            // changing that member's type changes which Push runs.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.isShowAward);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_luck(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // One value is pushed and 1 returned, so a Lua read of obj.luck yields exactly this
            // member.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.luck);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_stageId(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // The cast below throws InvalidCastException if slot 1 resolves to some other .NET
            // type, since the getter trusts the field table it was registered under.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.stageId);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_lowItemId(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // lowItemId and the highItemId getter that follows are independent reads; Lua sees the
            // two values exactly as they stand on the object.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.lowItemId);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_highItemId(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // No check relates this value to lowItemId; any ordering between them is up to the
            // data on the object.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.highItemId);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_requiredPower(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // requiredPower and recommendPower are read separately, so Lua code comparing them
            // sees the two members as they are at each access.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.requiredPower);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_recommendPower(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // Pushes recommendPower with the overload matching its declared type.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.recommendPower);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_limitLevel(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // limitLevel is passed through without bounds checks or conversion in this wrapper.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.limitLevel);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_background(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // The background member is pushed as it stands; any null it holds reaches
            // LuaManager.Push unchanged.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.background);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_name(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // Lua code reaches this through the field name "name", which is the key registered in
            // the fields table, not the method name.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.name);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_description(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // description is pushed directly with no formatting or lookup done here.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.description);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_monsterLevel(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // monsterLevel, like every getter here, costs one GetLuaObject lookup and one cast per
            // read, so Lua code reading it often repeats that work each time.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.monsterLevel);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_attack(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // attack, armor and hp are three separate getters; reading all three from Lua resolves
            // slot 1 three times.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.attack);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_armor(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // Pushes armor as it stands, with the same null guard and cast as the other getters.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.armor);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_hp(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // hp comes from the wrapped object at read time with no caching in this class.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.hp);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_randomAffixesCount(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // randomAffixesCount is pushed without any relation to fixedAffixes being checked
            // here.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.randomAffixesCount);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_elements_fire(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // The four elements_ getters share the underscore naming, and Lua reads them under
            // exactly those registered names.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.elements_fire);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_elements_ice(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // Pushes elements_ice with the overload picked by its declared type.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.elements_ice);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_elements_lightning(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // Same null guard and cast as the other getters before elements_lightning is pushed.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.elements_lightning);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_elements_main_element(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // elements_main_element is pushed as the object holds it; this wrapper does not relate
            // it to the three element values.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.elements_main_element);
            return 1;
        }


        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_fixedAffixes(System.IntPtr L)
        {
            object __cl_gen_ret = Lua.LuaManager.GetLuaObject(L, 1);

            if (__cl_gen_ret == null) 
            {
                LuaInterface.LuaDLL.luaL_error(L, "Only get on metatable");
            }
            
            Metadata.MapTowerStoreyTemplate __cl_gen_to_be_invoked = (Metadata.MapTowerStoreyTemplate)__cl_gen_ret;
            // How fixedAffixes looks in Lua depends on its declared type and on the
            // LuaManager.Push overload that type selects at compile time.
            Lua.LuaManager.Push(L, __cl_gen_to_be_invoked.fixedAffixes);
            return 1;
        }
    }
}
