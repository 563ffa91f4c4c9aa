/*
 * Exposes five C# types to Lua: a skill deployment record, two battle state-machine events, a
 * statistics record and a training record. Each wrapper's Register builds a method table with a
 * constructor and a type getter, and a field table of getter and setter callbacks. It passes both
 * tables to LuaManager.RegisterLib with a dotted Lua class name and a base type. Native Lua calls
 * the callbacks directly with the state pointer L. Each callback reads its arguments from the Lua
 * stack, pushes its results back, and returns how many values it pushed. Register must run on a
 * live state before Lua code can construct or read these classes.
 */
using System;
using Client;
using Client.BattleFSM;
using LuaInterface;

namespace Lua.AutoWrap
{
    /// <summary>
    /// 技能部署信息的Lua导出
    /// </summary>
    public class LuaSkillDeployInfoWrap
    {
        /// <summary>
        /// The two method entries use the name ids 157220 and 157230, as every wrapper in this file
        /// does. So each exported class offers its constructor and type getter under the same Lua
        /// names. Both field entries pair a getter with a setter, so Lua can read and write both
        /// ids.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(EncryptedStrings.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(EncryptedStrings.Get(157230), new LuaCSFunction(GetClassType))
            };
            LuaField[] fields = new LuaField[]
            {
                new LuaField(EncryptedStrings.Get(521286), new LuaCSFunction(get_activeSkillCoreId), new LuaCSFunction(set_activeSkillCoreId)),
                new LuaField(EncryptedStrings.Get(521324), new LuaCSFunction(get_attachmentSkillCoreId), new LuaCSFunction(set_attachmentSkillCoreId))
            };
            // The last argument names the base type. The three data wrappers pass object, while
            // the two event wrappers pass BattleFSMEvent.
            LuaManager.RegisterLib(L, "Client.BattleFSM.LuaSkillDeployInfo", typeof(LuaSkillDeployInfo), methods, fields, typeof(object));
        }

        /// <summary>
        /// MonoPInvokeCallback marks this static method as a function native Lua may call back
        /// into, with a signature matching the LuaCSFunction delegate. Every callback in this file
        /// carries it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop returns how many arguments are on the stack. This constructor accepts
            // only zero: New() yields a fresh object with default field values, while New(5) gives
            // a count of 1 and raises an error whose message ends in "1".
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                LuaSkillDeployInfo info = new LuaSkillDeployInfo();
                LuaManager.Push(L, info);
                // The return value is the number of results left on the Lua stack, here the single
                // pushed object.
                return 1;
            }
            // luaL_error raises a Lua error and, in standard Lua, does not return. The return 0
            // that follows only satisfies the C# signature.
            LuaDLL.luaL_error(L, string.Concat(EncryptedStrings.Get(521370), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type itself rather than an instance, so Lua can get at the runtime
            // type of this class.
            LuaManager.Push(L, typeof(LuaSkillDeployInfo));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_activeSkillCoreId(IntPtr L)
        {
            // Stack index 1 holds the receiver. If it does not resolve to a C# object, target is
            // null and a Lua error is raised before the cast.
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(521492));
            }
            // The cast throws InvalidCastException if index 1 resolves to an object of another
            // class, for example a LuaStatisticsData passed to this getter.
            LuaSkillDeployInfo info = (LuaSkillDeployInfo)target;
            LuaManager.Push(L, info.activeSkillCoreId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_activeSkillCoreId(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(521590));
            }
            LuaSkillDeployInfo info = (LuaSkillDeployInfo)target;
            // Setters read the new value from stack index 3 and leave index 2 unread. The int cast
            // truncates the Lua double toward zero, so 7.9 stores 7 and -2.5 stores -2. The method
            // returns 0 because it pushes nothing.
            info.activeSkillCoreId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_attachmentSkillCoreId(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(521688));
            }
            LuaSkillDeployInfo info = (LuaSkillDeployInfo)target;
            // Same pattern as activeSkillCoreId: after the receiver check, the stored int is
            // pushed as the single result.
            LuaManager.Push(L, info.attachmentSkillCoreId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_attachmentSkillCoreId(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(521794));
            }
            LuaSkillDeployInfo info = (LuaSkillDeployInfo)target;
            // Same truncating conversion as activeSkillCoreId: a fractional Lua number loses its
            // fraction here.
            info.attachmentSkillCoreId = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }

    /// <summary>
    /// 阶段动画播放完成事件的Lua导出
    /// </summary>
    public class LuaStagePlayCompleteAnimEventWrap
    {
        /// <summary>
        /// Registers the animation-completion event with only the constructor and type getter.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(EncryptedStrings.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(EncryptedStrings.Get(157230), new LuaCSFunction(GetClassType))
            };
            // An empty field array means this wrapper adds no properties of its own for the event.
            LuaField[] fields = new LuaField[0];
            // BattleFSMEvent is named as the base type here, unlike the data wrappers, which pass
            // object.
            LuaManager.RegisterLib(L, "Client.BattleFSM.LuaStagePlayCompleteAnimEvent", typeof(LuaStagePlayCompleteAnimEvent), methods, fields, typeof(BattleFSMEvent));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // Only a zero-argument call constructs the event. Any argument at all sends it to the
            // error branch with the count appended.
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                LuaStagePlayCompleteAnimEvent evt = new LuaStagePlayCompleteAnimEvent();
                LuaManager.Push(L, evt);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(EncryptedStrings.Get(521900), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(LuaStagePlayCompleteAnimEvent));
            return 1;
        }
    }

    /// <summary>
    /// 阶段状态改变事件的Lua导出
    /// </summary>
    public class LuaStageStateChangedEventWrap
    {
        /// <summary>
        /// Registers the state-changed event with one field, IsCompleted. That field gets a getter
        /// and a null setter, so no write callback is registered for it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(EncryptedStrings.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(EncryptedStrings.Get(157230), new LuaCSFunction(GetClassType))
            };
            LuaField[] fields = new LuaField[]
            {
                new LuaField(EncryptedStrings.Get(401622), new LuaCSFunction(get_IsCompleted), null)
            };
            LuaManager.RegisterLib(L, "Client.BattleFSM.LuaStageStateChangedEvent", typeof(LuaStageStateChangedEvent), methods, fields, typeof(BattleFSMEvent));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            // Unlike the other constructors, this one needs exactly one argument. New(true) builds
            // an event with IsCompleted true, while New() has count 0 and falls through to the
            // error.
            if (count == 1)
            {
                // The flag comes from index 1 because here the first stack slot is the constructor
                // argument, not a receiver object.
                bool isComplete = LuaManager.GetBoolean(L, 1);
                LuaStageStateChangedEvent evt = new LuaStageStateChangedEvent(isComplete);
                LuaManager.Push(L, evt);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(EncryptedStrings.Get(522044), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(LuaStageStateChangedEvent));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsCompleted(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522180));
            }
            LuaStageStateChangedEvent evt = (LuaStageStateChangedEvent)target;
            // Pushes the event's boolean flag as the single result.
            LuaManager.Push(L, evt.IsCompleted);
            return 1;
        }
    }

    /// <summary>
    /// 统计信息的Lua导出
    /// </summary>
    public class LuaStatisticsDataWrap
    {
        /// <summary>
        /// Registers LuaStatisticsData under a name in the Client namespace. It has five read-write
        /// fields of int, float, int array and string types.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(EncryptedStrings.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(EncryptedStrings.Get(157230), new LuaCSFunction(GetClassType))
            };
            LuaField[] fields = new LuaField[]
            {
                new LuaField(EncryptedStrings.Get(522266), new LuaCSFunction(get_CasterID), new LuaCSFunction(set_CasterID)),
                new LuaField(EncryptedStrings.Get(522286), new LuaCSFunction(get_UnitType), new LuaCSFunction(set_UnitType)),
                new LuaField(EncryptedStrings.Get(522306), new LuaCSFunction(get_CastDamage), new LuaCSFunction(set_CastDamage)),
                new LuaField(EncryptedStrings.Get(522330), new LuaCSFunction(get_IntParams), new LuaCSFunction(set_IntParams)),
                new LuaField(EncryptedStrings.Get(522352), new LuaCSFunction(get_StrParam), new LuaCSFunction(set_StrParam))
            };
            // Base type object, as with the other plain data wrappers.
            LuaManager.RegisterLib(L, "Client.LuaStatisticsData", typeof(LuaStatisticsData), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                LuaStatisticsData data = new LuaStatisticsData();
                LuaManager.Push(L, data);
                return 1;
            }
            // Same zero-argument rule as the other constructors. The message id is specific to
            // this wrapper, while the count is appended the same way.
            LuaDLL.luaL_error(L, string.Concat(EncryptedStrings.Get(522372), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(LuaStatisticsData));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_CasterID(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522492));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            LuaManager.Push(L, data.CasterID);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_CasterID(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522572));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            // The int cast truncates the Lua number, so a caster id of 12.0 stores 12 and 12.6
            // also stores 12.
            data.CasterID = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_UnitType(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522652));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            LuaManager.Push(L, data.UnitType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_UnitType(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522732));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            // Same truncation as CasterID: UnitType keeps only the integer part of the Lua number.
            data.UnitType = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_CastDamage(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522812));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            LuaManager.Push(L, data.CastDamage);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_CastDamage(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522896));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            // CastDamage is a float, so the Lua double is narrowed. Integers above 16777216 may
            // round, for example 16777217 becomes 16777216.
            data.CastDamage = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IntParams(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522980));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            // Pushes the array held by the object. How an int[] appears on the Lua side is decided
            // inside LuaManager.Push.
            LuaManager.Push(L, data.IntParams);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_IntParams(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(523062));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            // The value is fetched as a plain object and cast to int[]. If GetNetObject yields
            // null, the cast succeeds and IntParams becomes null. Any other object type throws
            // InvalidCastException.
            data.IntParams = (int[])LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_StrParam(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(523144));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            LuaManager.Push(L, data.StrParam);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_StrParam(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(523224));
            }
            LuaStatisticsData data = (LuaStatisticsData)target;
            // The string is taken from index 3 with GetString, following the same receiver-at-1,
            // value-at-3 layout as the numeric setters.
            data.StrParam = LuaManager.GetString(L, 3);
            return 0;
        }
    }

    /// <summary>
    /// 训练数据的Lua导出
    /// </summary>
    public class LuaTrainingDataWrap
    {
        /// <summary>
        /// Registers LuaTrainingData with four read-write fields. Its CastDamage entry reuses name
        /// id 522306 from LuaStatisticsData, so both classes expose that field under the same Lua
        /// name.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaMethod[] methods = new LuaMethod[]
            {
                new LuaMethod(EncryptedStrings.Get(157220), new LuaCSFunction(New)),
                new LuaMethod(EncryptedStrings.Get(157230), new LuaCSFunction(GetClassType))
            };
            LuaField[] fields = new LuaField[]
            {
                new LuaField(EncryptedStrings.Get(247302), new LuaCSFunction(get_ID), new LuaCSFunction(set_ID)),
                new LuaField(EncryptedStrings.Get(523304), new LuaCSFunction(get_IsPet), new LuaCSFunction(set_IsPet)),
                new LuaField(EncryptedStrings.Get(523318), new LuaCSFunction(get_DPS), new LuaCSFunction(set_DPS)),
                new LuaField(EncryptedStrings.Get(522306), new LuaCSFunction(get_CastDamage), new LuaCSFunction(set_CastDamage))
            };
            // Registered in the Client namespace with object as base type, like LuaStatisticsData.
            LuaManager.RegisterLib(L, "Client.LuaTrainingData", typeof(LuaTrainingData), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                LuaTrainingData data = new LuaTrainingData();
                LuaManager.Push(L, data);
                return 1;
            }
            LuaDLL.luaL_error(L, string.Concat(EncryptedStrings.Get(523328), count));
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(LuaTrainingData));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ID(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(249210));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            LuaManager.Push(L, data.ID);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_ID(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(249278));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            // The training id is truncated to int the same way as CasterID, so 3.7 stores 3.
            data.ID = (int)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsPet(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(523444));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            LuaManager.Push(L, data.IsPet);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_IsPet(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(523518));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            // IsPet reads a boolean from index 3. How a non-boolean Lua value converts is left to
            // LuaManager.GetBoolean.
            data.IsPet = LuaManager.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_DPS(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(523592));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            LuaManager.Push(L, data.DPS);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_DPS(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(523662));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            // DPS is narrowed from the Lua double to float, with the same precision limit as
            // CastDamage.
            data.DPS = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_CastDamage(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                // The error string ids in both CastDamage accessors match those in
                // LuaStatisticsData, so both classes report the same message text for a missing
                // receiver.
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522812));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            LuaManager.Push(L, data.CastDamage);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_CastDamage(IntPtr L)
        {
            object target = LuaManager.GetLuaObject(L, 1);
            if (target == null)
            {
                LuaDLL.luaL_error(L, EncryptedStrings.Get(522896));
            }
            LuaTrainingData data = (LuaTrainingData)target;
            // Narrowed to float like DPS. Values beyond float precision are rounded before being
            // stored.
            data.CastDamage = (float)LuaManager.GetNumber(L, 3);
            return 0;
        }
    }
}
