/*
 * Exposes the PetUnit stage-unit class to Lua scripts through a set of native callbacks. Register
 * builds two tables, one of methods and one of properties or fields, and pairs each name from a
 * string-lookup call with a static LuaCSFunction. It then hands both tables, PetUnit and its base
 * type BattleStageUnit to LuaManager.RegisterLib under "Client.StageUnits.PetUnit". Each callback
 * reads its arguments from the Lua stack of L, with the PetUnit instance at index 1, calls the
 * matching PetUnit member, pushes any result and returns how many values it pushed. Most method
 * callbacks check the stack size first and raise a Lua error with the count appended when it
 * differs, while property accessors instead check that index 1 resolves to an object. Event
 * callbacks wrap Lua functions in Action<int> delegates and hand each delegate back so the script
 * can later unsubscribe it.
 */
namespace Lua.AutoWrap
{
    using System;
    using Client.StageUnits;
    using LuaInterface;
    using Unique;
    using Unique.StageUnits;

    /// <summary>
    /// Carries no instance state; all bridging goes through the static Register and the static
    /// callbacks it wires up.
    /// </summary>
    public class PetUnitWrap
    {
        public PetUnitWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt
                .IxiV0wQzkrJlf();
        }

        /// <summary>
        /// Must run against a live Lua state before any script touches the PetUnit table. Every
        /// exposed name comes from the same lookup call that supplies the error messages below, so
        /// a name only appears in Lua if that lookup returns it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // The declared size of 18 must equal the number of initializers. The entries are a
            // constructor, a type query, four event adders, four event removers and eight instance
            // methods, so adding a binding means changing both the count and the list.
            LuaMethod[] array = new LuaMethod[18]
            {
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), 
                    new LuaCSFunction(PetUnitWrap.New)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), 
                    new LuaCSFunction(PetUnitWrap.GetClassType)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608156), 
                    new LuaCSFunction(PetUnitWrap.add_AfterPetDie)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608190), 
                    new LuaCSFunction(PetUnitWrap.add_BeforePetDie)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608226), 
                    new LuaCSFunction(PetUnitWrap.add_OnRebuildPetData)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608270), 
                    new LuaCSFunction(PetUnitWrap.add_PetRevive)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608300), 
                    new LuaCSFunction(PetUnitWrap.remove_AfterPetDie)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608340), 
                    new LuaCSFunction(PetUnitWrap.remove_BeforePetDie)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608382), 
                    new LuaCSFunction(PetUnitWrap.remove_OnRebuildPetData)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608432), 
                    new LuaCSFunction(PetUnitWrap.remove_PetRevive)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608468), 
                    new LuaCSFunction(PetUnitWrap._OnRebuildPetData)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608506), 
                    new LuaCSFunction(PetUnitWrap.CastCombineSkill)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608542), 
                    new LuaCSFunction(PetUnitWrap.GetMaster)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608564), 
                    new LuaCSFunction(PetUnitWrap.GoDie)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608578), 
                    new LuaCSFunction(PetUnitWrap.ImBack)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608594), 
                    new LuaCSFunction(PetUnitWrap.LoadAIAuto)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608618), 
                    new LuaCSFunction(PetUnitWrap.ReloadPetSkill)), 
                new LuaMethod(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608650), 
                    new LuaCSFunction(PetUnitWrap.Rivive))
            };
            // Eight accessors. Only _reviveTimer and Freeze get a setter, and the other six pass
            // null as the setter, so Lua can read them but not assign them through this table.
            LuaField[] array2 = new LuaField[8]
            {
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608666), 
                    new LuaCSFunction(PetUnitWrap.get__reviveTimer), 
                    new LuaCSFunction(PetUnitWrap.set__reviveTimer)), 
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608694), 
                    new LuaCSFunction(PetUnitWrap.get_Valid), 
                    null), 
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(215454), 
                    new LuaCSFunction(PetUnitWrap.get_TitleHeight), 
                    null), 
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608708), 
                    new LuaCSFunction(PetUnitWrap.get_Freeze), 
                    new LuaCSFunction(PetUnitWrap.set_Freeze)), 
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608724), 
                    new LuaCSFunction(PetUnitWrap.get_Sleep), 
                    null), 
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(10074), 
                    new LuaCSFunction(PetUnitWrap.get_type), 
                    null), 
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(56052), 
                    new LuaCSFunction(PetUnitWrap.get_pet), 
                    null), 
                new LuaField(
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608738), 
                    new LuaCSFunction(PetUnitWrap.get_ReviveTimeValue), 
                    null)
            };

            // The final argument registers BattleStageUnit as the parent type of PetUnit.
            LuaManager.RegisterLib(
                L, 
                "Client.StageUnits.PetUnit", 
                typeof(PetUnit), 
                array, 
                array2, 
                typeof(BattleStageUnit));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // lua_gettop gives the number of values the script passed, and the constructor accepts
            // none.
            int num = LuaDLL.lua_gettop(L);
            // For example, a script calling New with one argument makes num 1, skips the push and
            // raises the error with "1" appended to the message.
            if (num == 0)
            {
                LuaManager.Push(
                    L, 
                    new PetUnit());
                // Reports one result, the freshly built PetUnit.
                return 1;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608772) + num);
            // The error path pushes nothing, so it reports zero results.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Pushes the System.Type object, not an instance. No argument count is checked, so any
            // values on the stack are ignored.
            LuaManager.Push(
                L, 
                typeof(PetUnit));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_AfterPetDie(IntPtr L)
        {
            // Index 1 must hold the PetUnit and index 2 the Lua function. Unlike the plain methods
            // below, no stack-size check is made here.
            PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            LuaFunction function = LuaManager.GetFunction(
                L, 
                2);
            // If index 2 yields no function, action stays null, and that null is both subscribed
            // and pushed back to the script.
            Action<int> action = (function != null) ? 
                delegate(int p0)
                {
                    // The wrapper forwards the event's single int argument to the Lua function and
                    // discards whatever it returns.
                    function.CallAction(
                        p0);
                } : null;
            petUnit.AfterPetDie += action;
            // Pushes the wrapper itself so the script can keep it for remove_AfterPetDie. A new
            // closure is built on every call, so adding the same Lua function twice gives two
            // distinct delegates that must each be removed.
            LuaManager.Push(
                L, 
                action);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_BeforePetDie(IntPtr L)
        {
            // Same pattern as add_AfterPetDie, but subscribes to BeforePetDie.
            PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            LuaFunction function = LuaManager.GetFunction(
                L, 
                2);
            Action<int> action = (function != null) ? 
                delegate(int p0)
                {
                    function.CallAction(
                        p0);
                } : null;
            // The delegate pushed next is the only handle that can later detach this subscription
            // through remove_BeforePetDie.
            petUnit.BeforePetDie += action;
            LuaManager.Push(
                L, 
                action);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnRebuildPetData(IntPtr L)
        {
            // Same pattern as add_AfterPetDie, but subscribes to OnRebuildPetData. This is
            // separate from the _OnRebuildPetData method bound further down.
            PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            LuaFunction function = LuaManager.GetFunction(
                L, 
                2);
            Action<int> action = (function != null) ? 
                delegate(int p0)
                {
                    function.CallAction(
                        p0);
                } : null;
            // Each call adds another wrapper, so repeated adds make the Lua function run once per
            // subscription.
            petUnit.OnRebuildPetData += action;
            LuaManager.Push(
                L, 
                action);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_PetRevive(IntPtr L)
        {
            // Same pattern as add_AfterPetDie, but subscribes to PetRevive.
            PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            LuaFunction function = LuaManager.GetFunction(
                L, 
                2);
            Action<int> action = (function != null) ? 
                delegate(int p0)
                {
                    function.CallAction(
                        p0);
                } : null;
            // Keep the pushed delegate if the handler must be removed later, because a fresh
            // wrapper around the same Lua function would not match.
            petUnit.PetRevive += action;
            LuaManager.Push(
                L, 
                action);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_AfterPetDie(IntPtr L)
        {
            PetUnit obj = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            // Index 2 must hold the exact delegate pushed by add_AfterPetDie. The cast throws if
            // some other kind of object is passed there.
            Action<int> action = (Action<int>)LuaManager.GetNetObject(
                L, 
                2);
            // Removal matches by delegate equality, and closures from separate add calls have
            // separate targets, so only the same object pushed earlier detaches.
            obj.AfterPetDie -= action;
            // Nothing is pushed, so zero results are reported.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_BeforePetDie(IntPtr L)
        {
            PetUnit obj = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            // Expects the delegate returned by add_BeforePetDie.
            Action<int> action = (Action<int>)LuaManager.GetNetObject(
                L, 
                2);
            obj.BeforePetDie -= action;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnRebuildPetData(IntPtr L)
        {
            PetUnit obj = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            // Expects the delegate returned by add_OnRebuildPetData.
            Action<int> action = (Action<int>)LuaManager.GetNetObject(
                L, 
                2);
            obj.OnRebuildPetData -= action;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_PetRevive(IntPtr L)
        {
            PetUnit obj = (PetUnit)LuaManager.GetNetObject(
                L, 
                1);
            // Expects the delegate returned by add_PetRevive.
            Action<int> action = (Action<int>)LuaManager.GetNetObject(
                L, 
                2);
            // Passing null or a delegate that was never added leaves the subscriptions on this
            // event as they are.
            obj.PetRevive -= action;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _OnRebuildPetData(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Needs exactly two stack values: the unit, then a Client.Character.Character at index
            // 2. Passing the character alone leaves num at 1 and raises the error.
            if (num == 2)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                // A direct cast, so an object of any other type at index 2 throws rather than
                // raising a Lua error.
                Client.Character.Character character = (Client.Character.Character)LuaManager.GetNetObject(
                    L, 
                    2);
                petUnit._OnRebuildPetData(
                    character);
                return 0;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(608872) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int CastCombineSkill(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Needs seven stack values: the unit plus six arguments in this order. For example, a
            // call that leaves off the trailing vector has num 6 and fails with "6" appended.
            if (num == 7)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                // GetNumber's result is cast to int, so a fractional value such as 3.7 becomes 3.
                // The same applies to skillId.
                int actionId = (int)LuaManager.GetNumber(
                    L, 
                    2);
                int skillId = (int)LuaManager.GetNumber(
                    L, 
                    3);
                // Index 4 and index 7 are both read as Vector3, and index 5 as a Quaternion, so
                // the order of these values in the Lua call matters.
                UnityEngine.Vector3 vector = LuaManager.GetVector3(
                    L, 
                    4);
                UnityEngine.Quaternion quaternion = LuaManager.GetQuaternion(
                    L, 
                    5);
                bool flag = LuaManager.GetBoolean(
                    L, 
                    6);
                UnityEngine.Vector3 vector2 = LuaManager.GetVector3(
                    L, 
                    7);
                petUnit.CastCombineSkill(
                    actionId, 
                    skillId, 
                    vector, 
                    quaternion, 
                    flag, 
                    vector2);
                return 0;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609000) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetMaster(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num == 1)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                // The master comes back typed as the more general StageUnit.
                StageUnit master = petUnit.GetMaster();
                LuaManager.Push(
                    L, 
                    master);
                // Reports one result whatever GetMaster returns.
                return 1;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609126) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GoDie(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Takes only the unit itself, so a call with any extra argument raises the error
            // instead of running GoDie.
            if (num == 1)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                petUnit.GoDie();
                return 0;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609238) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ImBack(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Same single-argument rule as GoDie.
            if (num == 1)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                petUnit.ImBack();
                return 0;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609342) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int LoadAIAuto(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Same single-argument rule. The work happens entirely inside PetUnit.LoadAIAuto and
            // nothing is pushed back.
            if (num == 1)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                petUnit.LoadAIAuto();
                return 0;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609448) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ReloadPetSkill(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Same single-argument rule, with no return value pushed.
            if (num == 1)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                petUnit.ReloadPetSkill();
                return 0;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609562) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Rivive(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Same single-argument rule. The Lua-side name is registered against this Rivive
            // callback.
            if (num == 1)
            {
                PetUnit petUnit = (PetUnit)LuaManager.GetNetObject(
                    L, 
                    1);
                petUnit.Rivive();
                return 0;
            }
            LuaDLL.luaL_error(
                L, 
                JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609684) + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get__reviveTimer(IntPtr L)
        {
            // Accessors fetch index 1 with GetLuaObject rather than GetNetObject, and the null
            // check guards the cast that follows.
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609790));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            LuaManager.Push(
                L, 
                petUnit._reviveTimer);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set__reviveTimer(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609878));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // The new value is read from index 3, with index 2 skipped, as in set_Freeze. A
            // non-Counter object there throws on the cast, while null is stored as is.
            petUnit._reviveTimer = (Counter)LuaManager.GetNetObject(
                L, 
                3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Valid(IntPtr L)
        {
            // Read-only accessor; its setter slot in Register is null.
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(609966));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // Pushes the current Valid value each time it is read, without caching.
            LuaManager.Push(
                L, 
                petUnit.Valid);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_TitleHeight(IntPtr L)
        {
            // Read-only accessor whose error-message key is shared with a name lookup outside this
            // block.
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(217156));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // Reports one result, the unit's current TitleHeight.
            LuaManager.Push(
                L, 
                petUnit.TitleHeight);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Freeze(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(610040));
            }
            // Getter half of the one writable property pair alongside _reviveTimer.
            PetUnit petUnit = (PetUnit)luaObject;
            LuaManager.Push(
                L, 
                petUnit.Freeze);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_Freeze(IntPtr L)
        {
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(610116));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // Reads the new flag from index 3, matching the slot set__reviveTimer uses.
            petUnit.Freeze = LuaManager.GetBoolean(
                L, 
                3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_Sleep(IntPtr L)
        {
            // Read-only here, although Freeze beside it can be written.
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(610192));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // Reports one result, the current Sleep value.
            LuaManager.Push(
                L, 
                petUnit.Sleep);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_type(IntPtr L)
        {
            // Read-only accessor for the unit's type member.
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(180346));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // Pushes the value as PetUnit exposes it, with no conversion in this wrapper.
            LuaManager.Push(
                L, 
                petUnit.type);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_pet(IntPtr L)
        {
            // Read-only accessor for the pet member.
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(610266));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // Pushes the object held in pet, and scripts cannot replace it through this table
            // because the setter slot is null.
            LuaManager.Push(
                L, 
                petUnit.pet);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_ReviveTimeValue(IntPtr L)
        {
            // Read-only accessor for ReviveTimeValue.
            object luaObject = LuaManager.GetLuaObject(
                L, 
                1);
            if (luaObject == null)
            {
                LuaDLL.luaL_error(
                    L, 
                    JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(610336));
            }
            PetUnit petUnit = (PetUnit)luaObject;
            // Pushes the value on each read. Scripts that need it to change must write
            // _reviveTimer or call PetUnit methods, since this accessor has no setter.
            LuaManager.Push(
                L, 
                petUnit.ReviveTimeValue);
            return 1;
        }
    }
}
