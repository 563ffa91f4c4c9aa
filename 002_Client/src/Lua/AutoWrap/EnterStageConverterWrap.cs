/*
 * Exposes the client's EnterStageConverter type to Lua scripts. Register builds two tables: six
 * callable functions and thirteen field accessors, each keyed by a name fetched from
 * Protection.StringTable. It hands both tables, together with the type, to LuaManager.RegisterLib
 * under the name Client.EnterStageConverter. Each callback receives the Lua state pointer, reads
 * its arguments from the Lua stack by position, converts them with LuaManager helpers, then calls
 * or touches the C# object and pushes any result back. Instance callbacks expect the converter
 * itself in stack slot 1, and setters take the new value from slot 3.
 */
using Client;
using Lua;
using LuaInterface;
using System;
using System.Collections.Generic;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds no state of its own; every member except the constructor is static and works only on
    /// objects and values taken from the Lua stack.
    /// </summary>
    public class EnterStageConverterWrap
    {
        /// <summary>
        /// Creating an instance only calls Protection.ModuleGuard.Initialize; Register and the
        /// callbacks are static, so none of them needs an instance of this class.
        /// </summary>
        public EnterStageConverterWrap()
        {
            Protection.ModuleGuard.Initialize();
        }

        public static void Register(System.IntPtr L)
        {
            // Each LuaMethod pairs a name from Protection.StringTable with a callback, so renaming
            // or replacing a callback here must keep it paired with the same numeric key or Lua
            // will reach it under another name.
            global::Lua.LuaMethod[] array = new global::Lua.LuaMethod[6]
            {
                new global::Lua.LuaMethod(Protection.StringTable.Get(157220), New),
                new global::Lua.LuaMethod(Protection.StringTable.Get(157230), GetClassType),
                new global::Lua.LuaMethod(Protection.StringTable.Get(358994), AddBornPointInfoConverter),
                new global::Lua.LuaMethod(Protection.StringTable.Get(222752), AddDropItemInfo),
                new global::Lua.LuaMethod(Protection.StringTable.Get(359048), AddStageMutexInfo),
                new global::Lua.LuaMethod(Protection.StringTable.Get(359086), Handle_EnterStageRe)
            };
            // Each LuaField pairs a name with a getter and a setter; the thirteen entries cover
            // twelve instance fields plus the static ENCOUNTER_TEST_MODE flag, whose accessors
            // skip the instance lookup.
            global::Lua.LuaField[] array2 = new global::Lua.LuaField[13]
            {
                new global::Lua.LuaField(Protection.StringTable.Get(359128), get_pointInfoKeys, set_pointInfoKeys),
                new global::Lua.LuaField(Protection.StringTable.Get(359158), get_pointInfoValues, set_pointInfoValues),
                new global::Lua.LuaField(Protection.StringTable.Get(359192), get_stageId, set_stageId),
                new global::Lua.LuaField(Protection.StringTable.Get(310988), get_difficulty, set_difficulty),
                new global::Lua.LuaField(Protection.StringTable.Get(359210), get_clockGet, set_clockGet),
                new global::Lua.LuaField(Protection.StringTable.Get(359230), get_firstSuccessDropItems, set_firstSuccessDropItems),
                new global::Lua.LuaField(Protection.StringTable.Get(359276), get_subStagePointKeys, set_subStagePointKeys),
                new global::Lua.LuaField(Protection.StringTable.Get(359314), get_subStagePointValues, set_subStagePointValues),
                new global::Lua.LuaField(Protection.StringTable.Get(359356), get_removedGroupIds, set_removedGroupIds),
                new global::Lua.LuaField(Protection.StringTable.Get(359390), get_famNumber, set_famNumber),
                new global::Lua.LuaField(Protection.StringTable.Get(359412), get_playerInfoContainer, set_playerInfoContainer),
                new global::Lua.LuaField(Protection.StringTable.Get(359454), get_mapWorkConverter, set_mapWorkConverter),
                new global::Lua.LuaField(Protection.StringTable.Get(359490), get_ENCOUNTER_TEST_MODE, set_ENCOUNTER_TEST_MODE)
            };
            // Binds both tables to the EnterStageConverter type under the literal name
            // Client.EnterStageConverter, passing object as the last type argument; a member added
            // to the C# class stays invisible to Lua until it also gets an entry in one of the
            // arrays above.
            global::Lua.LuaManager.RegisterLib(L, "Client.EnterStageConverter", typeof(global::Client.EnterStageConverter), array, array2, typeof(object));
        }

        /// <summary>
        /// MonoPInvokeCallback lets native Lua code call this static method when the runtime
        /// compiles ahead of time; every callback here returns the number of values it pushed onto
        /// the Lua stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Only a call with no arguments builds a converter; with one argument, for example,
            // num is 1 and a Lua error is raised whose message is the table string followed by
            // "1".
            if (num == 0)
            {
                global::Client.EnterStageConverter obj = new global::Client.EnterStageConverter();
                global::Lua.LuaManager.Push(L, obj);
                // One value, the new converter, was pushed, so Lua receives it as the single
                // result.
                return 1;
            }

            LuaDLL.luaL_error(L, Protection.StringTable.Get(359532) + num);
            // C# requires an int on this path too; zero reports that nothing was pushed.
            return 0;
        }

        /// <summary>
        /// Pushes the System.Type of the class rather than an instance and never looks at the
        /// stack, so any arguments are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            global::Lua.LuaManager.Push(L, typeof(global::Client.EnterStageConverter));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AddBornPointInfoConverter(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Exactly two stack values are required: the converter in slot 1, as a Lua colon call
            // supplies it, and the BornPointInfoConverter in slot 2. Any other count raises a Lua
            // error built from the table string plus the count.
            if (num == 2)
            {
                // These casts throw InvalidCastException if a slot holds an object of another
                // type.
                global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)global::Lua.LuaManager.GetNetObject(L, 1);
                global::Client.BornPointInfoConverter bornPointInfoConverter = (global::Client.BornPointInfoConverter)global::Lua.LuaManager.GetNetObject(L, 2);
                enterStageConverter.AddBornPointInfoConverter(bornPointInfoConverter);
                // Nothing is pushed, so Lua sees no return value even if the C# method produces
                // one.
                return 0;
            }

            LuaDLL.luaL_error(L, Protection.StringTable.Get(359656) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AddDropItemInfo(IntPtr L)
        {
            // Same two-slot pattern as AddBornPointInfoConverter, with a DropItemInfoConverter in
            // slot 2. A wrong count raises an error built from a different table string plus the
            // count.
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)global::Lua.LuaManager.GetNetObject(L, 1);
                global::Client.DropItemInfoConverter dropItemInfoConverter = (global::Client.DropItemInfoConverter)global::Lua.LuaManager.GetNetObject(L, 2);
                enterStageConverter.AddDropItemInfo(dropItemInfoConverter);
                return 0;
            }

            LuaDLL.luaL_error(L, Protection.StringTable.Get(359824) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int AddStageMutexInfo(IntPtr L)
        {
            // Same two-slot pattern again, with a StageMutexInfoConverter in slot 2 and its own
            // error string for a wrong count.
            int num = LuaDLL.lua_gettop(L);
            if (num == 2)
            {
                global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)global::Lua.LuaManager.GetNetObject(L, 1);
                global::Client.StageMutexInfoConverter stageMutexInfoConverter = (global::Client.StageMutexInfoConverter)global::Lua.LuaManager.GetNetObject(L, 2);
                enterStageConverter.AddStageMutexInfo(stageMutexInfoConverter);
                return 0;
            }

            LuaDLL.luaL_error(L, Protection.StringTable.Get(359972) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Handle_EnterStageRe(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Needs three stack values: the converter, a number and a string. For example, a call
            // with only the number gives num 2 and raises the error with "2" appended.
            if (num == 3)
            {
                global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)global::Lua.LuaManager.GetNetObject(L, 1);
                // The int cast drops any fraction of the Lua number, so 2.7 arrives as 2.
                int result = (int)global::Lua.LuaManager.GetNumber(L, 2);
                string result2 = global::Lua.LuaManager.GetString(L, 3);
                // Both converted values go straight to the instance method, and nothing is pushed
                // back.
                enterStageConverter.Handle_EnterStageRe(result, result2);
                return 0;
            }

            LuaDLL.luaL_error(L, Protection.StringTable.Get(360124) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pointInfoKeys(IntPtr L)
        {
            // Instance getters fetch the object from slot 1 with GetLuaObject and raise a Lua
            // error when it comes back null. The same check opens every instance getter and setter
            // below.
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360280));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // The int key list goes through the non-generic Push, while object-valued lists below
            // use Push<T> with their element type.
            global::Lua.LuaManager.Push(L, obj.pointInfoKeys);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_pointInfoKeys(IntPtr L)
        {
            // Setters ignore slot 2 and read the new value from slot 3, matching the table, key,
            // value order of a Lua field assignment.
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360370));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // GetList_Int32 converts slot 3 into an int list that replaces pointInfoKeys whole;
            // nothing is merged into the old list, and pointInfoValues is left untouched, so
            // nothing here keeps the two lengths matched.
            enterStageConverter.pointInfoKeys = global::Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pointInfoValues(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360460));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // Pushed with Push<BornPointInfoConverter>, so Lua gets the list typed by its element
            // class.
            global::Lua.LuaManager.Push<global::Client.BornPointInfoConverter>(L, obj.pointInfoValues);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_pointInfoValues(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360554));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // This list is not built from a Lua table here. Slot 3 must already hold a
            // List<BornPointInfoConverter> object, or the cast throws.
            enterStageConverter.pointInfoValues = (List<global::Client.BornPointInfoConverter>)global::Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_stageId(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360648));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // stageId is pushed as a plain number.
            global::Lua.LuaManager.Push(L, obj.stageId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_stageId(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360726));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // The int cast drops any fraction, so assigning 12.5 from Lua stores 12.
            enterStageConverter.stageId = (int)global::Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_difficulty(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(313856));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // difficulty is pushed as a plain number, like stageId.
            global::Lua.LuaManager.Push(L, obj.difficulty);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_difficulty(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360804));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Same int truncation as stageId: 3.9 becomes 3.
            enterStageConverter.difficulty = (int)global::Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_clockGet(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360888));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // clockGet is pushed as a plain number.
            global::Lua.LuaManager.Push(L, obj.clockGet);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_clockGet(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(360968));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Fractions are dropped here too before the value is stored in clockGet.
            enterStageConverter.clockGet = (int)global::Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_firstSuccessDropItems(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361048));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // Pushed with Push<DropItemInfoConverter>, the same element type AddDropItemInfo
            // accepts.
            global::Lua.LuaManager.Push<global::Client.DropItemInfoConverter>(L, obj.firstSuccessDropItems);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_firstSuccessDropItems(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361154));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Slot 3 must already be a List<DropItemInfoConverter> object; a plain Lua table fails
            // the cast.
            enterStageConverter.firstSuccessDropItems = (List<global::Client.DropItemInfoConverter>)global::Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_subStagePointKeys(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361260));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // subStagePointKeys is an int list, so it uses the non-generic Push like
            // pointInfoKeys.
            global::Lua.LuaManager.Push(L, obj.subStagePointKeys);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_subStagePointKeys(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361358));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Converted from slot 3 by GetList_Int32 and replaces the old list whole,
            // independently of subStagePointValues.
            enterStageConverter.subStagePointKeys = global::Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_subStagePointValues(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361456));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // Unlike pointInfoValues, this values list holds ints and is pushed with the
            // non-generic Push.
            global::Lua.LuaManager.Push(L, obj.subStagePointValues);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_subStagePointValues(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361558));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Both sub-stage lists take ints through GetList_Int32, so either can be set from a
            // Lua table of numbers.
            enterStageConverter.subStagePointValues = global::Lua.LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_removedGroupIds(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361660));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // removedGroupIds holds StageMutexInfoConverter objects rather than plain numbers, so
            // Lua receives wrapped objects of that type.
            global::Lua.LuaManager.Push<global::Client.StageMutexInfoConverter>(L, obj.removedGroupIds);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_removedGroupIds(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361754));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Slot 3 must already hold a List<StageMutexInfoConverter>, matching the element type
            // pushed by the getter.
            enterStageConverter.removedGroupIds = (List<global::Client.StageMutexInfoConverter>)global::Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_famNumber(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361848));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // famNumber is pushed as a plain number.
            global::Lua.LuaManager.Push(L, obj.famNumber);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_famNumber(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(361930));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Stored after the int cast, so any fractional part from Lua is lost.
            enterStageConverter.famNumber = (int)global::Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_playerInfoContainer(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(362012));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // Pushes the PlayerInfoContainer object the converter holds.
            global::Lua.LuaManager.Push(L, obj.playerInfoContainer);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_playerInfoContainer(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(362114));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // The cast throws if slot 3 holds anything other than a PlayerInfoContainer.
            enterStageConverter.playerInfoContainer = (global::Client.PlayerInfoContainer)global::Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_mapWorkConverter(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(362216));
            }

            global::Client.EnterStageConverter obj = (global::Client.EnterStageConverter)luaObject;
            // Pushes the MapWorkConverter object held by this converter.
            global::Lua.LuaManager.Push(L, obj.mapWorkConverter);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_mapWorkConverter(IntPtr L)
        {
            object luaObject = global::Lua.LuaManager.GetLuaObject(L, 1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(L, Protection.StringTable.Get(362312));
            }

            global::Client.EnterStageConverter enterStageConverter = (global::Client.EnterStageConverter)luaObject;
            // Slot 3 must hold a MapWorkConverter object, or the cast throws.
            enterStageConverter.mapWorkConverter = (global::Client.MapWorkConverter)global::Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ENCOUNTER_TEST_MODE(IntPtr L)
        {
            // ENCOUNTER_TEST_MODE is static, so this getter reads no instance and never checks
            // slot 1 for null.
            global::Lua.LuaManager.Push(L, global::Client.EnterStageConverter.ENCOUNTER_TEST_MODE);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_ENCOUNTER_TEST_MODE(IntPtr L)
        {
            // The flag is static, so one assignment from slot 3 changes it for every
            // EnterStageConverter at once.
            global::Client.EnterStageConverter.ENCOUNTER_TEST_MODE = global::Lua.LuaManager.GetBoolean(L, 3);
            return 0;
        }
    }
}
