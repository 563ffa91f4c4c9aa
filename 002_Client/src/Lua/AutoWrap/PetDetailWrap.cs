/*
 * Exposes Client.PetDetail to Lua scripts under the name Client.PetDetail. Register hands the Lua
 * runtime a table of named static callbacks and field accessors. Each callback reads its arguments
 * from the Lua stack and checks how many there are. It unwraps the pet from slot 1, calls the
 * matching PetDetail member, pushes any result and returns the number of values pushed. Events are
 * bridged by wrapping a Lua function in an Action<Client.PetDetail>, and that delegate is handed
 * back to the script so it can later unsubscribe. Register must run on a Lua state before scripts
 * there can use Client.PetDetail.
 */
namespace Lua.AutoWrap
{
    using System;
    using LuaInterface;

    /// <summary>
    /// Holds no state of its own. Every callback is static and receives only the Lua state pointer,
    /// so all data moves through the Lua stack and the wrapped PetDetail objects.
    /// </summary>
    public class PetDetailWrap
    {
        /// <summary>
        /// Nothing in the class uses an instance; Lua reaches it only through the static Register
        /// and the callbacks.
        /// </summary>
        public PetDetailWrap()
        {
        }

        /// <summary>
        /// Builds the name-to-callback tables and passes them to LuaManager.RegisterLib. The
        /// strings here are the names scripts call, so renaming a string changes the script API,
        /// while renaming a C# method only needs the delegate updated.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Events appear as add_X and remove_X pairs. __tostring is the Lua metamethod name, so
            // tostring(pet) in a script ends up in PetDetail.ToString.
            LuaMethod[] methods = new LuaMethod[] { new LuaMethod("New", new LuaCSFunction(PetDetailWrap.New)), new LuaMethod("GetClassType", new LuaCSFunction(PetDetailWrap.GetClassType)), new LuaMethod("add_OnChangeGradationFishNotFeeded", new LuaCSFunction(PetDetailWrap.add_OnChangeGradationFishNotFeeded)), new LuaMethod("add_OnGradationUp", new LuaCSFunction(PetDetailWrap.add_OnGradationUp)), new LuaMethod("add_OnLevelUp", new LuaCSFunction(PetDetailWrap.add_OnLevelUp)), new LuaMethod("add_OnRemoveGradationFishNotFeeded", new LuaCSFunction(PetDetailWrap.add_OnRemoveGradationFishNotFeeded)), new LuaMethod("add_OnStarUp", new LuaCSFunction(PetDetailWrap.add_OnStarUp)), new LuaMethod("remove_OnChangeGradationFishNotFeeded", new LuaCSFunction(PetDetailWrap.remove_OnChangeGradationFishNotFeeded)), new LuaMethod("remove_OnGradationUp", new LuaCSFunction(PetDetailWrap.remove_OnGradationUp)), new LuaMethod("remove_OnLevelUp", new LuaCSFunction(PetDetailWrap.remove_OnLevelUp)), new LuaMethod("remove_OnRemoveGradationFishNotFeeded", new LuaCSFunction(PetDetailWrap.remove_OnRemoveGradationFishNotFeeded)), new LuaMethod("remove_OnStarUp", new LuaCSFunction(PetDetailWrap.remove_OnStarUp)), new LuaMethod("__tostring", new LuaCSFunction(PetDetailWrap.__tostring)), new LuaMethod("ChangeFishItem", new LuaCSFunction(PetDetailWrap.ChangeFishItem)), new LuaMethod("DeepClone", new LuaCSFunction(PetDetailWrap.DeepClone)), new LuaMethod("EatUpGradationFish", new LuaCSFunction(PetDetailWrap.EatUpGradationFish)), new LuaMethod("GetPetStatUp", new LuaCSFunction(PetDetailWrap.GetPetStatUp)), new LuaMethod("GetUpgradeGradationCondition", new LuaCSFunction(PetDetailWrap.GetUpgradeGradationCondition)), new LuaMethod("GetUpgradeStarCondition", new LuaCSFunction(PetDetailWrap.GetUpgradeStarCondition)), new LuaMethod("GetUpgradeStarPiecesNum", new LuaCSFunction(PetDetailWrap.GetUpgradeStarPiecesNum)), new LuaMethod("HasGradationFishToEat", new LuaCSFunction(PetDetailWrap.HasGradationFishToEat)), new LuaMethod("IsJustBorn", new LuaCSFunction(PetDetailWrap.IsJustBorn)), new LuaMethod("RefreshFishItem", new LuaCSFunction(PetDetailWrap.RefreshFishItem)), new LuaMethod("RemoveFishItem", new LuaCSFunction(PetDetailWrap.RemoveFishItem)), new LuaMethod("Reset", new LuaCSFunction(PetDetailWrap.Reset)), new LuaMethod("SyncData", new LuaCSFunction(PetDetailWrap.SyncData)) };
            // Each field pairs a getter with a setter. IsGradationMax gets null as its setter, so
            // scripts can read it but have no setter to call.
            LuaField[] fields = new LuaField[] { new LuaField("gradeFishStates", new LuaCSFunction(PetDetailWrap.get_gradeFishStates), new LuaCSFunction(PetDetailWrap.set_gradeFishStates)), new LuaField("level", new LuaCSFunction(PetDetailWrap.get_level), new LuaCSFunction(PetDetailWrap.set_level)), new LuaField("star", new LuaCSFunction(PetDetailWrap.get_star), new LuaCSFunction(PetDetailWrap.set_star)), new LuaField("gradation", new LuaCSFunction(PetDetailWrap.get_gradation), new LuaCSFunction(PetDetailWrap.set_gradation)), new LuaField("exp", new LuaCSFunction(PetDetailWrap.get_exp), new LuaCSFunction(PetDetailWrap.set_exp)), new LuaField("CombatPower", new LuaCSFunction(PetDetailWrap.get_CombatPower), new LuaCSFunction(PetDetailWrap.set_CombatPower)), new LuaField("IsGradationMax", new LuaCSFunction(PetDetailWrap.get_IsGradationMax), null) };
            LuaManager.RegisterLib(L, "Client.PetDetail", typeof(Client.PetDetail), methods, fields, typeof(object));
        }

        /// <summary>
        /// MonoPInvokeCallback lets these static methods be handed to native Lua code as function
        /// pointers under ahead-of-time compilation. Each callback's int return is the count of
        /// values it left on the Lua stack as results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int New(IntPtr L)
        {
            // Picks the constructor by argument count. Client.PetDetail.New() uses the
            // parameterless one, and Client.PetDetail.New(12) passes 12 to the int constructor.
            // Any other count, such as 2, raises a Lua error whose text has the count appended
            // directly, ending in "...PetDetail.New2".
            int nextObject = LuaDLL.lua_gettop(L);
            if (nextObject == 0)
            {
                Client.PetDetail o = new Client.PetDetail();
                LuaManager.Push(L, o);
                return 1;
            }
            if (nextObject == 1)
            {
                // The Lua number is cast to int with no type check on slot 1 beyond what GetNumber
                // does.
                int costUnitID = (int) LuaManager.GetNumber(L, 1);
                Client.PetDetail detail2 = new Client.PetDetail(costUnitID);
                LuaManager.Push(L, detail2);
                return 1;
            }
            LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PetDetail.New" + nextObject);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __tostring(IntPtr L)
        {
            // Expects only the pet, which is what Lua supplies when tostring triggers the
            // metamethod. The resulting string is the single return value.
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.__tostring" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            string str = nextObject.ToString();
            LuaDLL.lua_pushstring(L, str);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int ChangeFishItem(IntPtr L)
        {
            // Instance calls count the pet as the first argument, so pet:ChangeFishItem(item)
            // arrives with two slots: the pet at 1 and the StockItem at 2. Either cast throws
            // InvalidCastException if its slot holds a different .NET type.
            int num = LuaDLL.lua_gettop(L);
            if (num != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.ChangeFishItem" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            Client.Stock.StockItem cloth = (Client.Stock.StockItem) LuaManager.GetNetObject(L, 2);
            nextObject.ChangeFishItem(cloth);
            // ChangeFishItem returns void, so nothing is pushed and the Lua call yields no values.
            // The other void wrappers below end the same way.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int DeepClone(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.DeepClone" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // Whatever DeepClone returns is pushed through the generic LuaManager.Push as the one
            // result.
            Client.PetDetail o = nextObject.DeepClone();
            LuaManager.Push(L, o);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int EatUpGradationFish(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.EatUpGradationFish" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // The template id arrives as a Lua number and is narrowed to int before the call.
            int gradationFishTemplateId = (int) LuaManager.GetNumber(L, 2);
            nextObject.EatUpGradationFish(gradationFishTemplateId);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetPetStatUp(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.GetPetStatUp" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // The stat and condition getters here and below return metadata objects, which are
            // pushed with the generic LuaManager.Push as a single result.
            Metadata.PetGradationStatUp o = nextObject.GetPetStatUp();
            LuaManager.Push(L, o);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetUpgradeGradationCondition(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.GetUpgradeGradationCondition" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            Metadata.PetUpgradeGradationTemplate.GradationUpFishGroup o = nextObject.GetUpgradeGradationCondition();
            LuaManager.Push(L, o);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetUpgradeStarCondition(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.GetUpgradeStarCondition" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            Metadata.PetUpgradeStarTemplate.PetUpgradeStar o = nextObject.GetUpgradeStarCondition();
            LuaManager.Push(L, o);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetUpgradeStarPiecesNum(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.GetUpgradeStarPiecesNum" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // The int piece count is pushed with lua_pushnumber, so scripts receive it as an
            // ordinary Lua number.
            int d = nextObject.GetUpgradeStarPiecesNum();
            LuaDLL.lua_pushnumber(L, d);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int HasGradationFishToEat(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.HasGradationFishToEat" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // Pushed as a real Lua boolean, so a script can test the result directly in an if.
            bool token = nextObject.HasGradationFishToEat();
            LuaDLL.lua_pushboolean(L, token);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsJustBorn(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.IsJustBorn" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // Same shape as HasGradationFishToEat: one argument, the pet, and one boolean result.
            bool flag = nextObject.IsJustBorn();
            LuaDLL.lua_pushboolean(L, flag);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RefreshFishItem(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.RefreshFishItem" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // Only the pet is passed; the call's effect happens inside PetDetail and no value
            // returns to Lua.
            nextObject.RefreshFishItem();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int RemoveFishItem(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 2)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.RemoveFishItem" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // Like ChangeFishItem, this needs exactly two slots: the pet and a StockItem.
            Client.Stock.StockItem cloth = (Client.Stock.StockItem) LuaManager.GetNetObject(L, 2);
            nextObject.RemoveFishItem(cloth);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int Reset(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            if (num != 1)
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.Reset" + num);
                return 0;
            }
            Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
            // Reset takes no extra argument, so the count check requires exactly one slot, the pet
            // itself.
            nextObject.Reset();
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int SyncData(IntPtr L)
        {
            int num = LuaDLL.lua_gettop(L);
            // Two SyncData overloads share one Lua name. CheckTypes starts at slot 1, so it
            // verifies both the pet and that slot 2 holds a LanraRel.Bean.PetInfo before that
            // overload is chosen.
            if ((num == 2) && LuaManager.CheckTypes(L, 1, typeof(Client.PetDetail), typeof(LanraRel.Bean.PetInfo)))
            {
                Client.PetDetail nextObject = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
                LanraRel.Bean.PetInfo cloth = (LanraRel.Bean.PetInfo) LuaManager.GetNetObject(L, 2);
                nextObject.SyncData(cloth);
                return 0;
            }
            // Any other two-argument call goes to the LuaPetInfo overload without a type check,
            // and the cast throws if slot 2 holds another type. With one or three arguments
            // neither branch matches, and a Lua error ending in the count is raised, for example
            // "...SyncData3".
            if (num == 2)
            {
                Client.PetDetail detail2 = (Client.PetDetail) LuaManager.GetNetObject(L, 1);
                Client.LuaPetInfo cloth2 = (Client.LuaPetInfo) LuaManager.GetNetObject(L, 2);
                detail2.SyncData(cloth2);
                return 0;
            }
            LuaDLL.luaL_error(L, "invalid arguments to method: Client.PetDetail.SyncData" + num);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gradeFishStates(IntPtr L)
        {
            // Field accessors fetch the object with GetLuaObject rather than GetNetObject, and
            // raise the nil-index error when it returns null. That message is what a script sees
            // for reading gradeFishStates from a nil value. The lookup is repeated on the next
            // line for the cast.
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index gradeFishStates on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Push is called with GradeFishState as its type argument and the whole list as the
            // value.
            LuaManager.Push<Client.GradeFishState>(L, luaObject.gradeFishStates);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_gradeFishStates(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index gradeFishStates on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Setters read the new value from stack index 3, not 2. Here it must be a
            // List<Client.GradeFishState> or the cast throws. The field then refers to that list
            // object.
            luaObject.gradeFishStates = (System.Collections.Generic.List<Client.GradeFishState>) LuaManager.GetNetObject(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_level(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            LuaManager.Push(L, luaObject.level);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_level(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Lua numbers are narrowed with an int cast. The star, gradation and exp setters below
            // follow the same pattern.
            luaObject.level = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_star(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index star on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Getters push the field's current value as their one result. Nothing is cached on the
            // Lua side, so each read reflects the pet at that moment.
            LuaManager.Push(L, luaObject.star);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_star(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index star on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Same index-3 read and int cast as set_level.
            luaObject.star = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_gradation(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index gradation on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            LuaManager.Push(L, luaObject.gradation);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_gradation(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index gradation on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Same index-3 read and int cast as set_level.
            luaObject.gradation = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_exp(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index exp on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            LuaManager.Push(L, luaObject.exp);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_exp(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index exp on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Same index-3 read and int cast as set_level.
            luaObject.exp = (int) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_CombatPower(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index CombatPower on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            LuaManager.Push(L, luaObject.CombatPower);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int set_CombatPower(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index CombatPower on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // CombatPower is cast to long rather than int. A value such as 3000000000, which would
            // overflow an int, therefore fits here.
            luaObject.CombatPower = (long) LuaManager.GetNumber(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int get_IsGradationMax(IntPtr L)
        {
            if (LuaManager.GetLuaObject(L, 1) == null)
            {
                LuaDLL.luaL_error(L, "attempt to index IsGradationMax on a nil value");
            }
            Client.PetDetail luaObject = (Client.PetDetail) LuaManager.GetLuaObject(L, 1);
            // Read-only from Lua: Register gives this field no setter, so only this getter exists.
            LuaManager.Push(L, luaObject.IsGradationMax);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L)
        {
            // Reads nothing from the stack and always pushes the Type object for Client.PetDetail,
            // whether it is called on the class table or on an instance.
            LuaManager.Push(L, typeof(Client.PetDetail));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnChangeGradationFishNotFeeded(IntPtr L)
        {
            // Subscription callbacks make no argument count check. They take the pet from slot 1
            // and the Lua function from slot 2.
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            Action<Client.PetDetail> act;
            LuaFunction f = LuaManager.GetFunction(L, 2);
            // The lambda forwards the pet that the event passes to the Lua function. When
            // GetFunction yields null, act stays null, and that null is what gets added and
            // pushed.
            act = (f == null) ? null : (Action<Client.PetDetail>)((p0) => { f.CallAction(p0); });
            obj.OnChangeGradationFishNotFeeded += act;
            // The delegate is pushed back because remove_OnChangeGradationFishNotFeeded needs this
            // exact instance. Each add call builds a new closure, so wrapping the same Lua
            // function twice gives two delegates that do not compare equal, and removing one
            // leaves the other subscribed.
            LuaManager.Push(L, act);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnGradationUp(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            Action<Client.PetDetail> act;
            LuaFunction f = LuaManager.GetFunction(L, 2);
            // Same wrapping as add_OnChangeGradationFishNotFeeded; the script must keep the
            // returned delegate to unsubscribe from OnGradationUp.
            act = (f == null) ? null : (Action<Client.PetDetail>)((p0) => { f.CallAction(p0); });
            obj.OnGradationUp += act;
            LuaManager.Push(L, act);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnLevelUp(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            Action<Client.PetDetail> act;
            LuaFunction f = LuaManager.GetFunction(L, 2);
            act = (f == null) ? null : (Action<Client.PetDetail>)((p0) => { f.CallAction(p0); });
            // Same wrapping; the returned delegate is the handle for remove_OnLevelUp.
            obj.OnLevelUp += act;
            LuaManager.Push(L, act);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnRemoveGradationFishNotFeeded(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            Action<Client.PetDetail> act;
            LuaFunction f = LuaManager.GetFunction(L, 2);
            act = (f == null) ? null : (Action<Client.PetDetail>)((p0) => { f.CallAction(p0); });
            // Same wrapping; the returned delegate is the handle for
            // remove_OnRemoveGradationFishNotFeeded.
            obj.OnRemoveGradationFishNotFeeded += act;
            LuaManager.Push(L, act);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int add_OnStarUp(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            Action<Client.PetDetail> act;
            LuaFunction f = LuaManager.GetFunction(L, 2);
            act = (f == null) ? null : (Action<Client.PetDetail>)((p0) => { f.CallAction(p0); });
            // Same wrapping; the returned delegate is the handle for remove_OnStarUp.
            obj.OnStarUp += act;
            LuaManager.Push(L, act);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnChangeGradationFishNotFeeded(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            // Slot 2 must hold the delegate that an add_OnChangeGradationFishNotFeeded call
            // returned. Only that instance matches the subscription; passing the original Lua
            // function instead does not identify it.
            Action<Client.PetDetail> act = (Action<Client.PetDetail>)LuaManager.GetNetObject(L, 2);
            obj.OnChangeGradationFishNotFeeded -= act;
            // Unsubscribing pushes nothing, so the Lua call returns no values.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnGradationUp(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            // Expects the handle from add_OnGradationUp in slot 2.
            Action<Client.PetDetail> act = (Action<Client.PetDetail>)LuaManager.GetNetObject(L, 2);
            obj.OnGradationUp -= act;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnLevelUp(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            // Expects the handle from add_OnLevelUp in slot 2.
            Action<Client.PetDetail> act = (Action<Client.PetDetail>)LuaManager.GetNetObject(L, 2);
            obj.OnLevelUp -= act;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnRemoveGradationFishNotFeeded(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            // Expects the handle from add_OnRemoveGradationFishNotFeeded in slot 2.
            Action<Client.PetDetail> act = (Action<Client.PetDetail>)LuaManager.GetNetObject(L, 2);
            obj.OnRemoveGradationFishNotFeeded -= act;
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int remove_OnStarUp(IntPtr L)
        {
            Client.PetDetail obj = (Client.PetDetail)LuaManager.GetNetObject(L, 1);
            // Expects the handle from add_OnStarUp in slot 2. A delegate obtained from a different
            // add_ callback refers to another event's subscription.
            Action<Client.PetDetail> act = (Action<Client.PetDetail>)LuaManager.GetNetObject(L, 2);
            obj.OnStarUp -= act;
            return 0;
        }
    }
}
