/*
 * Exposes the static bag API of Client.Stock.LuaPlayerBag to Lua scripts as a table of callbacks
 * that the native Lua runtime calls. Register pairs each callback with a Lua-visible name and
 * hands that list, plus three property accessors, to Lua.LuaManager.RegisterLib. When Lua calls
 * one of those names, the callback reads its arguments from the Lua stack and forwards them to the
 * matching LuaPlayerBag member. It then pushes any result back, and most callbacks first check the
 * argument count with lua_gettop. Event subscriptions hand Lua a handle object, which the script
 * later passes to the matching Remove_ callback.
 */
namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds only static callbacks and no fields of its own, so each call depends solely on the Lua
    /// stack it receives and on LuaPlayerBag's own state.
    /// </summary>
    public class LuaPlayerBagWrap
    {
        /// <summary>
        /// No instance is needed for registration or for any callback, because all of them are
        /// static; the constructor body is a single static call.
        /// </summary>
        public LuaPlayerBagWrap()
        {
            mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
        }
        /// <summary>
        /// Must run against a live Lua state before any script uses the Client.Stock.LuaPlayerBag
        /// library, since none of the names below resolve in Lua until then. The state pointer L is
        /// passed straight through to RegisterLib.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Each LuaMethod binds a name, obtained from the string lookup with the given numeric
            // key, to one callback of this class. A wrapper method added below stays invisible to
            // Lua until an entry for it is added to this array, because RegisterLib sees only what
            // is listed here.
            Lua.LuaMethod[] methods = new Lua.LuaMethod[]{new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), new LuaInterface.LuaCSFunction(New)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), new LuaInterface.LuaCSFunction(GetClassType)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509176), new LuaInterface.LuaCSFunction(Add_OnCapacityChanged)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509222), new LuaInterface.LuaCSFunction(Add_OnGodStoneGot)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509260), new LuaInterface.LuaCSFunction(Add_OnGodStoneUsed)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509300), new LuaInterface.LuaCSFunction(Add_OnItemChanged)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509338), new LuaInterface.LuaCSFunction(Add_OnItemRemoved)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509376), new LuaInterface.LuaCSFunction(Add_OnItemSelected)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509416), new LuaInterface.LuaCSFunction(Add_OnTempBagSizeChanged)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509468), new LuaInterface.LuaCSFunction(ClearCollectedBagItems)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509516), new LuaInterface.LuaCSFunction(ClearCollectedTempBagItems)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509572), new LuaInterface.LuaCSFunction(ClearTempBag)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509600), new LuaInterface.LuaCSFunction(CollectBagItemsAndSort)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509648), new LuaInterface.LuaCSFunction(CollectBagItemsByPosList)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509700), new LuaInterface.LuaCSFunction(CollectTempBagItemsAndSort)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509756), new LuaInterface.LuaCSFunction(ExistingPluggableGems)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509802), new LuaInterface.LuaCSFunction(Fire_OnGodStoneUsed)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509844), new LuaInterface.LuaCSFunction(GetAllBagItems)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509876), new LuaInterface.LuaCSFunction(GetGeneralPetPiecesCount)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509928), new LuaInterface.LuaCSFunction(GetItem)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509946), new LuaInterface.LuaCSFunction(GetItemCount)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509974), new LuaInterface.LuaCSFunction(GetItemPos)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(509998), new LuaInterface.LuaCSFunction(GetNewCount)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510024), new LuaInterface.LuaCSFunction(GetRuneItemCount)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510060), new LuaInterface.LuaCSFunction(GetSelectedItem)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510094), new LuaInterface.LuaCSFunction(HasGift)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510112), new LuaInterface.LuaCSFunction(HasImproveCombatPowerEquipment)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510176), new LuaInterface.LuaCSFunction(HasItemSetEquip)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510210), new LuaInterface.LuaCSFunction(HasUnusedGodStone)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510248), new LuaInterface.LuaCSFunction(IsBagFull)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510270), new LuaInterface.LuaCSFunction(IsBagFullAfterPickUp)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510314), new LuaInterface.LuaCSFunction(IsBagFullAfterPickUpOnConsume)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510376), new LuaInterface.LuaCSFunction(IsBagFullOnConsume)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510416), new LuaInterface.LuaCSFunction(IsBagGetNewItem)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510450), new LuaInterface.LuaCSFunction(IsBagGetNewItemNotPetEquip)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510506), new LuaInterface.LuaCSFunction(IsBagGetNewPetEquip)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510548), new LuaInterface.LuaCSFunction(IsBagOver)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510570), new LuaInterface.LuaCSFunction(IsBagOverOnConsume)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510610), new LuaInterface.LuaCSFunction(Remove_OnCapacityChanged)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510662), new LuaInterface.LuaCSFunction(Remove_OnGodStoneGot)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510706), new LuaInterface.LuaCSFunction(Remove_OnGodStoneUsed)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510752), new LuaInterface.LuaCSFunction(Remove_OnItemChanged)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510796), new LuaInterface.LuaCSFunction(Remove_OnItemRemoved)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510840), new LuaInterface.LuaCSFunction(Remove_OnItemSelected)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510886), new LuaInterface.LuaCSFunction(Remove_OnTempBagSizeChanged)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510944), new LuaInterface.LuaCSFunction(ReSortBagItems)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(510976), new LuaInterface.LuaCSFunction(SetSelectedItem)), new Lua.LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511010), new LuaInterface.LuaCSFunction(ShowItemSetActiveHint))};
            // Three properties are exposed as fields, with the getter as the second argument and
            // the setter as the third. TempBagSize and BagSize get null setters, so Lua can read
            // but not assign them. BagCapacity gets both, so assignments from Lua go to
            // set_BagCapacity.
            Lua.LuaField[] fields = new Lua.LuaField[]{new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511056), new LuaInterface.LuaCSFunction(get_TempBagSize), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511082), new LuaInterface.LuaCSFunction(get_BagSize), null), new Lua.LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511100), new LuaInterface.LuaCSFunction(get_BagCapacity), new LuaInterface.LuaCSFunction(set_BagCapacity))};
            // Registers under the literal name Client.Stock.LuaPlayerBag, passing the wrapped type
            // and typeof(object) in the base-type slot. Scripts reach every method and field
            // listed above through that name.
            Lua.LuaManager.RegisterLib(L, "Client.Stock.LuaPlayerBag", typeof(Client.Stock.LuaPlayerBag), methods, fields, typeof(object));
        }
        /// <summary>
        /// The attribute ties each callback to the LuaCSFunction shape, an int-returning method
        /// taking the state pointer, so native Lua can call it directly. Following the Lua C API,
        /// each callback returns the number of values it pushed onto the stack as results.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // Lua scripts cannot construct this type: New raises a Lua error whatever arguments
            // are passed. In the Lua C API luaL_error raises an error instead of producing a
            // value, and the return 0 after it only completes the C# method.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511126));
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            // Pushes the System.Type of the wrapped class as one result, so Lua code gets the type
            // object itself rather than an instance.
            Lua.LuaManager.Push(L, typeof(Client.Stock.LuaPlayerBag));
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnCapacityChanged(System.IntPtr L)
        {
            // lua_gettop gives the number of arguments Lua passed, and the callbacks here use it
            // to pick an overload or reject a call. For example, Add_OnCapacityChanged(f) yields
            // 1, while a call with no arguments yields 0 and falls through to the error.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // The single argument is taken as the Lua function to subscribe; it is read from
                // stack slot 1, the first argument.
                LuaInterface.LuaFunction callback = Lua.LuaManager.GetFunction(L, 1);
                object handle = Client.Stock.LuaPlayerBag.Add_OnCapacityChanged(callback);
                // The handle from LuaPlayerBag is pushed as the one result. A script has to keep
                // it, because Remove_OnCapacityChanged takes that same object back to unsubscribe.
                Lua.LuaManager.Push(L, handle);
                return 1;
            }
            // Any other count raises a Lua error whose message is the looked-up text followed by
            // the count. For example, a call with two arguments ends the message with 2.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511266) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnGodStoneGot(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction callback = Lua.LuaManager.GetFunction(L, 1);
                // Same shape as the capacity subscription: one Lua function in, one handle out,
                // and the handle is the value Remove_OnGodStoneGot later expects.
                object handle = Client.Stock.LuaPlayerBag.Add_OnGodStoneGot(callback);
                Lua.LuaManager.Push(L, handle);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511412) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnGodStoneUsed(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction callback = Lua.LuaManager.GetFunction(L, 1);
                // The handle returned here is what Remove_OnGodStoneUsed takes to drop this
                // subscription.
                object handle = Client.Stock.LuaPlayerBag.Add_OnGodStoneUsed(callback);
                Lua.LuaManager.Push(L, handle);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511550) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnItemChanged(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction callback = Lua.LuaManager.GetFunction(L, 1);
                // The handle returned here is what Remove_OnItemChanged takes to drop this
                // subscription.
                object handle = Client.Stock.LuaPlayerBag.Add_OnItemChanged(callback);
                Lua.LuaManager.Push(L, handle);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511690) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnItemRemoved(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction callback = Lua.LuaManager.GetFunction(L, 1);
                // The handle returned here pairs with Remove_OnItemRemoved.
                object handle = Client.Stock.LuaPlayerBag.Add_OnItemRemoved(callback);
                Lua.LuaManager.Push(L, handle);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511828) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnItemSelected(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction callback = Lua.LuaManager.GetFunction(L, 1);
                // The handle returned here pairs with Remove_OnItemSelected.
                object handle = Client.Stock.LuaPlayerBag.Add_OnItemSelected(callback);
                Lua.LuaManager.Push(L, handle);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(511966) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Add_OnTempBagSizeChanged(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction callback = Lua.LuaManager.GetFunction(L, 1);
                // The handle returned here pairs with Remove_OnTempBagSizeChanged; any other
                // argument count gives the usual count error.
                object handle = Client.Stock.LuaPlayerBag.Add_OnTempBagSizeChanged(callback);
                Lua.LuaManager.Push(L, handle);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(512106) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ClearCollectedBagItems(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Only an empty call is accepted. An explicit nil argument still counts toward
            // lua_gettop, so ClearCollectedBagItems(nil) is rejected with a count of 1.
            if(count == 0)
            {
                Client.Stock.LuaPlayerBag.ClearCollectedBagItems();
                // Nothing is pushed, so zero results reach Lua.
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(512258) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ClearCollectedTempBagItems(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Same zero-argument rule as above; the call is forwarded and no result is
                // returned.
                Client.Stock.LuaPlayerBag.ClearCollectedTempBagItems();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(512406) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ClearTempBag(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Forwards with no arguments and returns no results; any argument makes the call
                // fail with the count error.
                Client.Stock.LuaPlayerBag.ClearTempBag();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(512562) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int CollectBagItemsAndSort(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction filter = Lua.LuaManager.GetFunction(L, 1);
                // With one argument the flag defaults to true, so CollectBagItemsAndSort(f)
                // behaves exactly like CollectBagItemsAndSort(f, true).
                System.Collections.Generic.IEnumerable<Client.Stock.StockItem> items = Client.Stock.LuaPlayerBag.CollectBagItemsAndSort(filter, true);
                // Push<StockItem> turns the returned sequence into a single Lua result.
                Lua.LuaManager.Push<Client.Stock.StockItem>(L, items);
                return 1;
            }
            else if(count == 2)
            {
                LuaInterface.LuaFunction filterWithFlag = Lua.LuaManager.GetFunction(L, 1);
                // The second argument is read as a boolean and replaces the default true used by
                // the one-argument form.
                bool flag = Lua.LuaManager.GetBoolean(L, 2);
                System.Collections.Generic.IEnumerable<Client.Stock.StockItem> flaggedItems = Client.Stock.LuaPlayerBag.CollectBagItemsAndSort(filterWithFlag, flag);
                Lua.LuaManager.Push<Client.Stock.StockItem>(L, flaggedItems);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(512690) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int CollectBagItemsByPosList(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                System.Collections.Generic.IEnumerable<Client.Stock.StockItem> items;
                // A fresh ItemPredicate is made per call, so each predicate refers only to the Lua
                // function passed in that call.
                ItemPredicate predicate = new ItemPredicate();
                predicate.function = Lua.LuaManager.GetFunction(L, 1);
                // When GetFunction yields null, the callee receives a null predicate rather than a
                // wrapper around a missing function. Otherwise each item it tests costs one call
                // into Lua through ItemPredicate.Invoke.
                items = Client.Stock.LuaPlayerBag.CollectBagItemsByPosList((predicate.function == null) ? null : new System.Predicate<Client.Stock.StockItem>(predicate.Invoke));
                Lua.LuaManager.Push<Client.Stock.StockItem>(L, items);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(512838) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int CollectTempBagItemsAndSort(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                LuaInterface.LuaFunction filter = Lua.LuaManager.GetFunction(L, 1);
                // As with the bag version, one argument means the flag is true; a second argument
                // supplies it explicitly.
                System.Collections.Generic.IEnumerable<Client.Stock.StockItem> items = Client.Stock.LuaPlayerBag.CollectTempBagItemsAndSort(filter, true);
                Lua.LuaManager.Push<Client.Stock.StockItem>(L, items);
                return 1;
            }
            else if(count == 2)
            {
                LuaInterface.LuaFunction filterWithFlag = Lua.LuaManager.GetFunction(L, 1);
                bool flag = Lua.LuaManager.GetBoolean(L, 2);
                System.Collections.Generic.IEnumerable<Client.Stock.StockItem> flaggedItems = Client.Stock.LuaPlayerBag.CollectTempBagItemsAndSort(filterWithFlag, flag);
                Lua.LuaManager.Push<Client.Stock.StockItem>(L, flaggedItems);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(512990) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ExistingPluggableGems(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 2)
            {
                // The int casts truncate toward zero before the values are passed in argument
                // order, so 2.9 becomes 2 and -1.5 becomes -1.
                int firstValue = (int)Lua.LuaManager.GetNumber(L, 1);
                int secondValue = (int)Lua.LuaManager.GetNumber(L, 2);
                bool result = Client.Stock.LuaPlayerBag.ExistingPluggableGems(firstValue, secondValue);
                // lua_pushboolean gives Lua a real boolean rather than a number.
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(513146) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Fire_OnGodStoneUsed(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // Fractional input is truncated toward zero before it is forwarded. Nothing is
                // pushed, so Lua receives no results.
                int value = (int)Lua.LuaManager.GetNumber(L, 1);
                Client.Stock.LuaPlayerBag.Fire_OnGodStoneUsed(value);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(513292) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetAllBagItems(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Takes no arguments; the whole returned sequence becomes one Lua result through
                // Push<StockItem>.
                System.Collections.Generic.IEnumerable<Client.Stock.StockItem> items = Client.Stock.LuaPlayerBag.GetAllBagItems();
                Lua.LuaManager.Push<Client.Stock.StockItem>(L, items);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(513434) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetGeneralPetPiecesCount(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                int result = Client.Stock.LuaPlayerBag.GetGeneralPetPiecesCount();
                // The int result is pushed with lua_pushnumber, so Lua sees a plain number.
                LuaInterface.LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(513566) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetItem(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // The lookup key is truncated to int, so GetItem(5.8) looks up 5.
                int key = (int)Lua.LuaManager.GetNumber(L, 1);
                Client.Stock.StockItem item = Client.Stock.LuaPlayerBag.GetItem(key);
                Lua.LuaManager.Push(L, item);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(513718) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetItemCount(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            // Two single-argument overloads share this count, so the argument's type decides.
            // CheckTypes is tried first, and only a value accepted as a LuaFunction goes to the
            // filter overload. Swapping the branch order would send functions into GetNumber.
            if(count == 1 && Lua.LuaManager.CheckTypes(L, 1, typeof(LuaInterface.LuaFunction)))
            {
                LuaInterface.LuaFunction filter = Lua.LuaManager.GetFunction(L, 1);
                int result = Client.Stock.LuaPlayerBag.GetItemCount(filter);
                LuaInterface.LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else if(count == 1)
            {
                // Any other single argument is taken as a number, truncated to an int id, and the
                // count for that id is pushed.
                int itemId = (int)Lua.LuaManager.GetNumber(L, 1);
                int itemCount = Client.Stock.LuaPlayerBag.GetItemCount(itemId);
                LuaInterface.LuaDLL.lua_pushnumber(L, itemCount);
                return 1;
            }
            // Reached only when the count is not 1, since the second branch catches every
            // remaining single-argument call.
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(513836) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetItemPos(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // The id is truncated before lookup, and the position comes back as a Lua number.
                int itemId = (int)Lua.LuaManager.GetNumber(L, 1);
                int position = Client.Stock.LuaPlayerBag.GetItemPos(itemId);
                LuaInterface.LuaDLL.lua_pushnumber(L, position);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(513964) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetNewCount(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Takes no arguments and pushes the count as a number.
                int result = Client.Stock.LuaPlayerBag.GetNewCount();
                LuaInterface.LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(514088) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetRuneItemCount(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Takes no arguments and pushes the count as a number.
                int result = Client.Stock.LuaPlayerBag.GetRuneItemCount();
                LuaInterface.LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(514214) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSelectedItem(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Pushes the item LuaPlayerBag currently holds as selected, the value
                // SetSelectedItem stores.
                Client.Stock.StockItem item = Client.Stock.LuaPlayerBag.GetSelectedItem();
                Lua.LuaManager.Push(L, item);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(514350) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int HasGift(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Like the other Has and IsBag queries that follow, this accepts no arguments and
                // pushes exactly one boolean.
                bool result = Client.Stock.LuaPlayerBag.HasGift();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(514484) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int HasImproveCombatPowerEquipment(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.HasImproveCombatPowerEquipment();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(514602) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int HasItemSetEquip(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.HasItemSetEquip();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(514766) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int HasUnusedGodStone(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.HasUnusedGodStone();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(514900) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagFull(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query; one argument or more gives the count error.
                bool result = Client.Stock.LuaPlayerBag.IsBagFull();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(515038) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagFullAfterPickUp(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 2)
            {
                // Both arguments are read as lists of Int32 in stack order and passed by position.
                // Swapping them in the Lua call therefore swaps them in the C# call.
                System.Collections.Generic.List<int> firstList = Lua.LuaManager.GetList_Int32(L, 1);
                System.Collections.Generic.List<int> secondList = Lua.LuaManager.GetList_Int32(L, 2);
                bool result = Client.Stock.LuaPlayerBag.IsBagFullAfterPickUp(firstList, secondList);
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(515160) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagFullAfterPickUpOnConsume(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 2)
            {
                // Reads the two lists the same way as IsBagFullAfterPickUp and forwards them to
                // the OnConsume variant.
                System.Collections.Generic.List<int> firstList = Lua.LuaManager.GetList_Int32(L, 1);
                System.Collections.Generic.List<int> secondList = Lua.LuaManager.GetList_Int32(L, 2);
                bool result = Client.Stock.LuaPlayerBag.IsBagFullAfterPickUpOnConsume(firstList, secondList);
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(515304) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagFullOnConsume(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.IsBagFullOnConsume();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(515466) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagGetNewItem(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.IsBagGetNewItem();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(515606) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagGetNewItemNotPetEquip(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.IsBagGetNewItemNotPetEquip();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(515740) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagGetNewPetEquip(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.IsBagGetNewPetEquip();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(515896) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagOver(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.IsBagOver();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(516038) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsBagOverOnConsume(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Zero-argument boolean query, forwarded unchanged.
                bool result = Client.Stock.LuaPlayerBag.IsBagOverOnConsume();
                LuaInterface.LuaDLL.lua_pushboolean(L, result);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(516160) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnCapacityChanged(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // The argument is read back as a .NET object with GetNetObject. It is expected to
                // be the handle Add_OnCapacityChanged pushed, which is how LuaPlayerBag identifies
                // the subscription to drop.
                object handle = Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.Remove_OnCapacityChanged(handle);
                // Unsubscribing returns nothing to Lua.
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(516300) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnGodStoneGot(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // Takes the handle that Add_OnGodStoneGot returned.
                object handle = Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.Remove_OnGodStoneGot(handle);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(516452) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnGodStoneUsed(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // Takes the handle that Add_OnGodStoneUsed returned.
                object handle = Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.Remove_OnGodStoneUsed(handle);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(516596) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnItemChanged(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // Takes the handle that Add_OnItemChanged returned.
                object handle = Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.Remove_OnItemChanged(handle);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(516742) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnItemRemoved(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // Takes the handle that Add_OnItemRemoved returned.
                object handle = Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.Remove_OnItemRemoved(handle);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(516886) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnItemSelected(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // Takes the handle that Add_OnItemSelected returned.
                object handle = Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.Remove_OnItemSelected(handle);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(517030) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Remove_OnTempBagSizeChanged(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // Takes the handle that Add_OnTempBagSizeChanged returned.
                object handle = Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.Remove_OnTempBagSizeChanged(handle);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(517176) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ReSortBagItems(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // Forwards with no arguments and pushes nothing.
                Client.Stock.LuaPlayerBag.ReSortBagItems();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(517334) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetSelectedItem(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 0)
            {
                // With no arguments, null is passed, so SetSelectedItem() in Lua hands
                // LuaPlayerBag a null selection.
                Client.Stock.LuaPlayerBag.SetSelectedItem(null);
                return 0;
            }
            else if(count == 1)
            {
                // The argument is cast to StockItem. A null from GetNetObject passes through the
                // cast, while a non-null object of another type makes it throw
                // InvalidCastException.
                Client.Stock.StockItem item = (Client.Stock.StockItem) Lua.LuaManager.GetNetObject(L, 1);
                Client.Stock.LuaPlayerBag.SetSelectedItem(item);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(517466) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int ShowItemSetActiveHint(System.IntPtr L)
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if(count == 1)
            {
                // The single argument is read as a string and handed on; nothing is returned to
                // Lua.
                string text = Lua.LuaManager.GetString(L, 1);
                Client.Stock.LuaPlayerBag.ShowItemSetActiveHint(text);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(517600) + count);
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_TempBagSize(System.IntPtr L)
        {
            // Field getters make no argument-count check and push exactly one value, the
            // property's current value.
            Lua.LuaManager.Push(L, Client.Stock.LuaPlayerBag.TempBagSize);
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_BagSize(System.IntPtr L)
        {
            // Read-only from Lua, because its registered setter is null.
            Lua.LuaManager.Push(L, Client.Stock.LuaPlayerBag.BagSize);
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_BagCapacity(System.IntPtr L)
        {
            // Paired with set_BagCapacity below, so Lua can both read and assign this field.
            Lua.LuaManager.Push(L, Client.Stock.LuaPlayerBag.BagCapacity);
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_BagCapacity(System.IntPtr L)
        {
            // The new value is read from the third stack slot, and the first two slots are not
            // read. The int cast truncates, so assigning 40.7 stores 40. No argument-count check
            // is made.
            Client.Stock.LuaPlayerBag.BagCapacity = (int)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
        /// <summary>
        /// Adapts a Lua function to a System.Predicate&lt;StockItem&gt; for
        /// CollectBagItemsByPosList, keeping the function so the delegate can call it each time an
        /// item is tested.
        /// </summary>
        private sealed class ItemPredicate
        {
            public ItemPredicate()
            {
                mVjiDBJbRPt2wl7USA.UNrqlvEiaD5r6WCLZt.IxiV0wQzkrJlf();
            }
            /// <summary>
            /// Assigned by CollectBagItemsByPosList right after construction; a delegate over
            /// Invoke is created only when this is non-null.
            /// </summary>
            internal LuaInterface.LuaFunction function;
            internal bool Invoke(Client.Stock.StockItem item)
            {
                // Each test calls the Lua function with the item and turns the call's result into
                // a bool through GetBoolean(false). The predicate's answer is whatever that
                // conversion yields.
                return this.function.CallFunc(item).GetBoolean(false);
            }
        }
    }
}
