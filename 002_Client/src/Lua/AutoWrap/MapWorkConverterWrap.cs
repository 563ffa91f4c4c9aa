/*
 * Exposes the Client.MapWorkConverter class to Lua scripts. Register hands LuaManager.RegisterLib
 * a constructor, a type accessor and seven field accessors, and Lua reads and writes of those
 * fields then arrive in the static callbacks below. Each callback receives only the Lua state
 * pointer and takes its arguments from the Lua stack, where the converter instance sits at slot 1.
 * Getters push one value and return 1, and setters write the value from slot 3 straight into the
 * instance field and return 0, because a Lua C function returns the count of results it pushed.
 * The class itself keeps no state.
 */
using System;
using Client;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class MapWorkConverterWrap
    {
        public MapWorkConverterWrap()
        {

        }

        /// <summary>
        /// Must run against a live Lua state before any script touches Client.MapWorkConverter. The
        /// strings in the arrays are the names Lua code uses, so renaming one changes the
        /// script-side API without touching the C# field.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),

            };

            // Every field is paired with both a getter and a setter, so all seven can be written
            // from Lua.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("mapId", get_mapId, set_mapId),
                new LuaField("luck", get_luck, set_luck),
                new LuaField("affixes", get_affixes, set_affixes),
                new LuaField("level", get_level, set_level),
                new LuaField("isNewGet", get_isNewGet, set_isNewGet),
                new LuaField("createTimeMS", get_createTimeMS, set_createTimeMS),
                new LuaField("itemId", get_itemId, set_itemId),

            };

            // The last argument names the base type; this wrapper passes System.Object, while the
            // level template wrapper passes Metadata.Template.
            LuaManager.RegisterLib(L, "Client.MapWorkConverter", typeof(MapWorkConverter), methods, fields, typeof(System.Object));
        }

        /// <summary>
        /// Builds a new converter only when Lua passes zero arguments. Any other count raises a Lua
        /// error whose message has the count appended directly, so two arguments give
        /// "...MapWorkConverter.New2".
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                MapWorkConverter obj = new MapWorkConverter();
                LuaManager.Push(L, obj);
                return 1;
            }

            LuaDLL.luaL_error(L, "invalid arguments to method: Client.MapWorkConverter.New" + count);
            return 0;
        }

        /// <summary>
        /// Pushes the System.Type object of MapWorkConverter, not an instance, and reads no
        /// arguments from the stack.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(MapWorkConverter));
            return 1;
        }
        /// <summary>
        /// Every getter below follows this pattern: the instance comes from stack slot 1, and a nil
        /// there raises a Lua error naming the field, so the message shows which access failed.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_mapId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index mapId on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            // An int is a value type, so Lua receives the value the field holds at this moment;
            // later changes to the instance do not alter the pushed number.
            LuaManager.Push(L, obj.mapId);
            return 1;
        }

        /// <summary>
        /// Every setter below follows this pattern: the target instance is at slot 1 and the new
        /// value at slot 3, slot 2 is not read, and nothing is pushed, hence the 0 return.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_mapId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index mapId on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            // The same Int32 cast is used for luck, level and itemId; createTimeMS is the only
            // field cast to Int64.
            obj.mapId = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_luck(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index luck on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            LuaManager.Push(L, obj.luck);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_luck(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index luck on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            obj.luck = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_affixes(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index affixes on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            LuaManager.Push(L, obj.affixes);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_affixes(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index affixes on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            // GetList_Int32 builds the list from slot 3, and it is assigned as a whole, replacing
            // the instance's previous list reference rather than adding to it.
            obj.affixes = LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_level(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            LuaManager.Push(L, obj.level);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_level(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            obj.level = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_isNewGet(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isNewGet on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            LuaManager.Push(L, obj.isNewGet);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_isNewGet(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index isNewGet on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            // Unlike the numeric setters, this one reads slot 3 with GetBoolean and needs no cast.
            obj.isNewGet = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_createTimeMS(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index createTimeMS on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            LuaManager.Push(L, obj.createTimeMS);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_createTimeMS(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index createTimeMS on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            // The Int64 cast target reaches past the Int32 maximum of 2147483647, which the Int32
            // casts in the other setters cannot.
            obj.createTimeMS = (System.Int64)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int get_itemId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index itemId on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            LuaManager.Push(L, obj.itemId);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        static int set_itemId(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index itemId on a nil value");
            }

            MapWorkConverter obj = (MapWorkConverter)o;


            obj.itemId = (System.Int32)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
