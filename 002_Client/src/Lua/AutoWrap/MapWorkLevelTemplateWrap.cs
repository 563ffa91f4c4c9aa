/*
 * Exposes Metadata.MapWorkLevelTemplate to Lua as a record that scripts can read but not write.
 * Register passes a zero-argument constructor, a type accessor, a __tostring metamethod and eight
 * getters to LuaManager.RegisterLib. Getters take the instance from stack slot 1 and push one
 * field value. __tostring turns the instance into the text returned by its C# ToString.
 */
using System;
using Metadata;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class MapWorkLevelTemplateWrap
    {
        public MapWorkLevelTemplateWrap()
        {

        }

        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("__tostring", __tostring),

            };

            // Each entry passes null where a setter callback would go, so this wrapper offers no
            // way to assign any of the eight fields.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("next_level_exp", get_next_level_exp, null),
                new LuaField("max_exp", get_max_exp, null),
                new LuaField("map_bag", get_map_bag, null),
                new LuaField("mf_limit", get_mf_limit, null),
                new LuaField("critical_rate", get_critical_rate, null),
                new LuaField("map_shop", get_map_shop, null),
                new LuaField("new_affixs", get_new_affixs, null),
                new LuaField("level_desc", get_level_desc, null),
            };

            // Metadata.Template is passed as the base type, where the converter wrapper passes
            // System.Object.
            LuaManager.RegisterLib(L, "Metadata.MapWorkLevelTemplate", typeof(MapWorkLevelTemplate), methods, fields, typeof(Metadata.Template));
        }

        /// <summary>
        /// An empty template is created only when Lua passes no arguments. Otherwise the error
        /// message has the argument count appended, so one argument yields
        /// "...MapWorkLevelTemplate.New1".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                MapWorkLevelTemplate obj = new MapWorkLevelTemplate();
                LuaManager.Push(L, obj);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MapWorkLevelTemplate.New" + count);
            return 0;
        }

        /// <summary>
        /// Pushes the System.Type for MapWorkLevelTemplate, not an instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
		static int GetClassType(IntPtr L)
		{
			LuaManager.Push(L, typeof(MapWorkLevelTemplate));
			return 1;
		}
        /// <summary>
        /// Handles Lua's tostring on a template and accepts exactly one stack value, the template
        /// itself. Unlike the getters, which use GetLuaObject, it fetches the object with
        /// GetNetObject. It then pushes the result of ToString as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int __tostring(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                MapWorkLevelTemplate obj  = (MapWorkLevelTemplate)LuaManager.GetNetObject(L, 1);
                var ret = obj.ToString();
                LuaDLL.lua_pushstring(L, ret);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Metadata.MapWorkLevelTemplate.__tostring" + count);
            return 0;
        }
        /// <summary>
        /// Each getter below checks slot 1 for nil and raises a Lua error naming the field before
        /// casting. It then pushes the field unchanged and returns 1 for the single result.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_next_level_exp(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index next_level_exp on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            LuaManager.Push(L, obj.next_level_exp);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_max_exp(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index max_exp on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            LuaManager.Push(L, obj.max_exp);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_map_bag(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index map_bag on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            LuaManager.Push(L, obj.map_bag);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_mf_limit(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index mf_limit on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            LuaManager.Push(L, obj.mf_limit);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_critical_rate(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index critical_rate on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            LuaManager.Push(L, obj.critical_rate);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_map_shop(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index map_shop on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            LuaManager.Push(L, obj.map_shop);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_new_affixs(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index new_affixs on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            // The explicit string cast gives the expression the static type string when the Push
            // overload is chosen. level_desc below is pushed the same way, while the other six
            // fields go to Push without a cast.
            LuaManager.Push(L, (string)obj.new_affixs);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_level_desc(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index level_desc on a nil value");
            }

            MapWorkLevelTemplate obj = (MapWorkLevelTemplate)o;
					

            LuaManager.Push(L, (string)obj.level_desc);
            return 1;
        }

    }
}
