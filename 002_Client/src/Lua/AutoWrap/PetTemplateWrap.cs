/*
 * Exposes Metadata.PetTemplate to Lua scripts as the library "Metadata.PetTemplate". Register
 * builds a method table (constructor, type lookup, string conversion) and a table of nine field
 * getters, then hands both to LuaManager.RegisterLib along with Metadata.Template. Each callback
 * reads its arguments from the Lua stack of L, pushes its results and returns how many values it
 * pushed. Bad arguments are reported with luaL_error, which raises a Lua error in the calling
 * script.
 */
using System;
using Lua;
using LuaInterface;


namespace Lua.AutoWrap
{
    public class PetTemplateWrap
    {
        public PetTemplateWrap()
        {
            return;
        }

        public static void Register(IntPtr L)
        {
            // "__tostring" is the Lua metamethod name, so tostring(obj) in Lua reaches the C#
            // ToString of the object.
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("__tostring", __tostring),
            };

            // Every field is given a getter and a null setter, so these nine members are
            // registered for reading only.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("name", get_name, null),
                new LuaField("pet_career", get_pet_career, null),
                new LuaField("quality", get_quality, null),
                new LuaField("pet_res_id", get_pet_res_id, null),
                new LuaField("appear", get_appear, null),
                new LuaField("ai_list", get_ai_list, null),
                new LuaField("multi", get_multi, null),
                new LuaField("pentagon", get_pentagon, null),
                new LuaField("label_group", get_label_group, null),
            };

            LuaManager.RegisterLib(L, "Metadata.PetTemplate", typeof(Metadata.PetTemplate), methods, fields, typeof(Metadata.Template));
        }

        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a callback under
        /// ahead-of-time compilation.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // On entry lua_gettop returns the number of values on the stack, which is the argument
            // count.
            int count = LuaDLL.lua_gettop(L);

            // Only an argument-free call is accepted; the new object is pushed and 1 is returned
            // so Lua receives exactly one result.
            if (count == 0)
            {
                Metadata.PetTemplate obj = new Metadata.PetTemplate();
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // The count is appended straight after the name, so a call with 2 arguments
                // reports "...Metadata.PetTemplate.New2".
                LuaDLL.luaL_error(L, string.Concat("invalid arguments to ctor method: Metadata.PetTemplate.New", count));
                return 0;
            }
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type itself rather than an instance, and takes no arguments from
            // the stack.
            LuaManager.Push(L, typeof(Metadata.PetTemplate));
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Lua calls __tostring with the object as its single argument at stack index 1.
            if (count == 1)
            {
                // The explicit cast throws InvalidCastException if index 1 holds an object of some
                // other type.
                Metadata.PetTemplate obj = (Metadata.PetTemplate)LuaManager.GetNetObject(L, 1);
                string s = obj.ToString();
                LuaDLL.lua_pushstring(L, s);
                return 1;
            }

            LuaDLL.luaL_error(L, string.Concat("invalid arguments to method: Metadata.PetTemplate.__tostring", count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_name(IntPtr L)
        {
            // Index 1 holds the object being indexed; when it is null, luaL_error raises an error
            // before the cast below is reached.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index name on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            // Returning 1 tells Lua that one value, the current name, was pushed as the result.
            LuaManager.Push(L, obj.name);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pet_career(IntPtr L)
        {
            // Same pattern as get_name: check index 1 for null, cast, push one value, return 1.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pet_career on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            LuaManager.Push(L, obj.pet_career);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_quality(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index quality on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            LuaManager.Push(L, obj.quality);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pet_res_id(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pet_res_id on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            // Whatever pet_res_id holds is passed to LuaManager.Push, which decides how it appears
            // in Lua.
            LuaManager.Push(L, obj.pet_res_id);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_appear(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index appear on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            LuaManager.Push(L, obj.appear);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ai_list(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index ai_list on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            // ai_list is passed to Push as it stands; this getter does not build a Lua table from
            // it.
            LuaManager.Push(L, obj.ai_list);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_multi(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index multi on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            LuaManager.Push(L, obj.multi);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_pentagon(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index pentagon on a nil value");
            }

            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            // pentagon is read at call time, so later changes to the object show up on the next
            // read from Lua.
            LuaManager.Push(L, obj.pentagon);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_label_group(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index label_group on a nil value");
            }

            // As in the other getters, the cast throws if the value at index 1 is not a
            // Metadata.PetTemplate.
            Metadata.PetTemplate obj = (Metadata.PetTemplate)o;
            LuaManager.Push(L, obj.label_group);
            return 1;
        }
    }
}
