/*
 * Exposes Client.StageUnits.Monster to Lua scripts. Register gathers the callbacks for methods and
 * read-only properties into two tables and hands them to LuaManager.RegisterLib under the name
 * "Client.StageUnits.Monster", with BattleStageUnit named as the base type. Each callback follows
 * the same path: read the argument count from the Lua stack, unwrap the Monster receiver and any
 * arguments through LuaManager, call the C# member, then push the result back. The callback
 * returns how many values it pushed. Register has to run on a Lua state before scripts there can
 * reach any of these members.
 */
using System;
using UnityEngine;
using Lua;
using LuaInterface;

namespace Lua.AutoWrap
{
    public class MonsterWrap
    {
        public MonsterWrap()
        {

        }

        /// <summary>
        /// Builds the method and field tables and registers them in one call. Adding a member to
        /// Lua means writing a callback below and listing it in one of these arrays.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Names on the left are the keys Lua scripts use. Each one maps to a static callback
            // in this class.
            LuaMethod[] reg = new LuaMethod[]
            {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("_Assign", _Assign),
                new LuaMethod("CreateRestoreArgument", CreateRestoreArgument),
                new LuaMethod("DoSelfTransformation", DoSelfTransformation),
                new LuaMethod("GetBoneByName", GetBoneByName),
                new LuaMethod("SetRestoreFromContinues", SetRestoreFromContinues),
                new LuaMethod("UndoSelfTransformation", UndoSelfTransformation),
            };

            // Every field passes null as its setter, so Lua scripts can read these properties but
            // cannot assign to them.
            LuaField[] field = new LuaField[]
            {
                new LuaField("TitleHeight", get_TitleHeight, null),
                new LuaField("DetailMonsterType", get_DetailMonsterType, null),
                new LuaField("FixedInteractRadiusSquared", get_FixedInteractRadiusSquared, null),
                new LuaField("IsAffixMonster", get_IsAffixMonster, null),
                new LuaField("IsBoss", get_IsBoss, null),
                new LuaField("IsBreakable", get_IsBreakable, null),
                new LuaField("IsCheast", get_IsCheast, null),
                new LuaField("IsInteractive", get_IsInteractive, null),
                new LuaField("IsKurogo", get_IsKurogo, null),
                new LuaField("IsMonster", get_IsMonster, null),
                new LuaField("npc", get_npc, null),
                new LuaField("Camp", get_Camp, null),
                new LuaField("type", get_type, null),
                new LuaField("NPCTemplate", get_NPCTemplate, null),
            };

            // The final argument names BattleStageUnit as the base type for this registration.
            LuaManager.RegisterLib(L, "Client.StageUnits.Monster", typeof(Client.StageUnits.Monster), reg, field, typeof(Client.StageUnits.BattleStageUnit));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which here is the number of
            // arguments Lua passed.
            int count = LuaDLL.lua_gettop(L);

            // Only the parameterless constructor is exposed, so Monster.New() returns one new
            // instance. Monster.New(x), or any other call with arguments, raises a Lua error.
            if (count == 0)
            {
                Client.StageUnits.Monster obj = new Client.StageUnits.Monster();
                LuaManager.Push(L, obj);
                // A Lua C function returns the number of values it pushed. One means the new
                // Monster is the single result.
                return 1;
            }
            else
            {
                // luaL_error raises a Lua error and does not return to this code. The following
                // return statement is never reached in that case.
                LuaDLL.luaL_error(L, "Monster.New homeless Constructor funcion _new not export , argc : " + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object, so Lua code can obtain the C# type of Monster.
            LuaManager.Push(L, typeof(Client.StageUnits.Monster));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _Assign(IntPtr L)
        {
            // _Assign is a static member of Monster, so there is no receiver on the stack. Both
            // stack slots are the two values passed in.
            int count = LuaDLL.lua_gettop(L);

            // Argument types are tested in order: RandomAttributeVariable first, then
            // AttributeVariable. The specific overloads must be checked before the unchecked
            // branch below, or they would never be chosen.
            if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(Unique.RandomAttributeVariable), typeof(Unique.RandomAttributeVariable)))
            {
                Unique.RandomAttributeVariable arg0 = (Unique.RandomAttributeVariable)LuaManager.GetNetObject(L, 1);
                Unique.RandomAttributeVariable arg1 = (Unique.RandomAttributeVariable)LuaManager.GetNetObject(L, 2);
                Client.StageUnits.Monster._Assign(arg0, arg1);
                return 0;
            }
            else if (count == 2 && LuaManager.CheckTypes(L, 1, typeof(Unique.AttributeVariable), typeof(Unique.AttributeVariable)))
            {
                Unique.AttributeVariable arg0 = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 1);
                Unique.AttributeVariable arg1 = (Unique.AttributeVariable)LuaManager.GetNetObject(L, 2);
                Client.StageUnits.Monster._Assign(arg0, arg1);
                return 0;
            }
            else if (count == 2)
            {
                Unique.RangeAttributeVariable arg0 = (Unique.RangeAttributeVariable)LuaManager.GetNetObject(L, 1);
                Unique.RangeAttributeVariable arg1 = (Unique.RangeAttributeVariable)LuaManager.GetNetObject(L, 2);
                Client.StageUnits.Monster._Assign(arg0, arg1);
                return 0;
            }
            else
            {
                // The count is appended with no separator, so a call with three arguments reports
                // "..._Assign3".
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Monster._Assign" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CreateRestoreArgument(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // For instance methods the receiver counts as an argument. obj:CreateRestoreArgument()
            // in Lua puts obj at index 1, which gives count == 1.
            if (count == 1)
            {
                Client.StageUnits.Monster obj = (Client.StageUnits.Monster)LuaManager.GetNetObject(L, 1);
                Client.StageUnits.Monster.RestoreFromContinuesArgument ret = obj.CreateRestoreArgument();
                // The returned RestoreFromContinuesArgument goes back to Lua as a wrapped object.
                // Lua can later pass it to SetRestoreFromContinues.
                LuaManager.Push(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Monster.CreateRestoreArgument" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int DoSelfTransformation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Expects the receiver at index 1 and the MonsterTransformArgument at index 2.
            // monster:DoSelfTransformation(arg) gives count == 2.
            if (count == 2)
            {
                Client.StageUnits.Monster obj = (Client.StageUnits.Monster)LuaManager.GetNetObject(L, 1);
                Client.StageUnits.MonsterTransformArgument arg0 = (Client.StageUnits.MonsterTransformArgument)LuaManager.GetNetObject(L, 2);
                bool ret = obj.DoSelfTransformation(arg0);
                // The bool result from the C# method becomes a native Lua boolean rather than a
                // wrapped object.
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Monster.DoSelfTransformation" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetBoneByName(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.StageUnits.Monster obj = (Client.StageUnits.Monster)LuaManager.GetNetObject(L, 1);
                // The bone name is read as a plain Lua string, not through GetNetObject.
                string arg0 = LuaManager.GetString(L, 2);
                UnityEngine.Transform ret = obj.GetBoneByName(arg0);
                // The Transform found by GetBoneByName is pushed as a wrapped object for Lua to
                // use.
                LuaManager.Push(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Monster.GetBoneByName" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetRestoreFromContinues(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Receiver plus one RestoreFromContinuesArgument. This usually pairs with a value from
            // CreateRestoreArgument.
            if (count == 2)
            {
                Client.StageUnits.Monster obj = (Client.StageUnits.Monster)LuaManager.GetNetObject(L, 1);
                Client.StageUnits.Monster.RestoreFromContinuesArgument arg0 = (Client.StageUnits.Monster.RestoreFromContinuesArgument)LuaManager.GetNetObject(L, 2);
                obj.SetRestoreFromContinues(arg0);
                // Returns 0 because the C# method's result, if any, is not pushed. Lua gets no
                // return value.
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Monster.SetRestoreFromContinues" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int UndoSelfTransformation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Same call shape as DoSelfTransformation, with the receiver and the transform
            // argument, and it returns the boolean result.
            if (count == 2)
            {
                Client.StageUnits.Monster obj = (Client.StageUnits.Monster)LuaManager.GetNetObject(L, 1);
                Client.StageUnits.MonsterTransformArgument arg0 = (Client.StageUnits.MonsterTransformArgument)LuaManager.GetNetObject(L, 2);
                bool ret = obj.UndoSelfTransformation(arg0);
                LuaDLL.lua_pushboolean(L, ret);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.StageUnits.Monster.UndoSelfTransformation" + count);
                return 0;
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_TitleHeight(IntPtr L)
        {
            // Property getters take the receiver from index 1 through GetLuaObject, not
            // GetNetObject. A nil receiver produces the "attempt to index" error below instead of
            // reaching the cast.
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index TitleHeight on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.TitleHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_DetailMonsterType(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index DetailMonsterType on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            // DetailMonsterType is converted to int before pushing, so Lua sees a plain number and
            // compares it against numeric values.
            LuaManager.Push(L, (int)self.DetailMonsterType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_FixedInteractRadiusSquared(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index FixedInteractRadiusSquared on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.FixedInteractRadiusSquared);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsAffixMonster(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsAffixMonster on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.IsAffixMonster);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsBoss(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsBoss on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.IsBoss);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsBreakable(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsBreakable on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.IsBreakable);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsCheast(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsCheast on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.IsCheast);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsInteractive(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsInteractive on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.IsInteractive);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsKurogo(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsKurogo on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.IsKurogo);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_IsMonster(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsMonster on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.IsMonster);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_npc(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index npc on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            // npc is pushed as whatever object the property holds, so Lua gets the wrapped C#
            // value.
            LuaManager.Push(L, self.npc);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_Camp(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index Camp on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            // Camp is converted to int like DetailMonsterType, so Lua compares camps by number.
            LuaManager.Push(L, (int)self.Camp);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_type(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index type on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            // The value of the lowercase type property is pushed as-is. It is separate from
            // GetClassType, which pushes the C# System.Type.
            LuaManager.Push(L, self.type);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_NPCTemplate(IntPtr L)
        {
            object o = LuaManager.GetLuaObject(L, 1);

            if (o == null)
            {
                LuaDLL.luaL_error(L, "attempt to index NPCTemplate on a nil value");
            }

            Client.StageUnits.Monster self = (Client.StageUnits.Monster)o;
            LuaManager.Push(L, self.NPCTemplate);
            return 1;
        }
    }
}
