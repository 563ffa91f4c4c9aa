/*
 * Exposes the Client.PlayerPetsInfoManager class to Lua through a set of static callbacks.
 * Register gathers the callbacks into two tables, one of callable methods and one of fields, and
 * passes both to LuaManager.RegisterLib. Each method callback reads how many values Lua left on
 * the stack and requires an exact count: the manager object at index 1, then one slot for each
 * parameter. It converts those slots to C# types, calls the matching instance method, pushes any
 * result and returns how many values it pushed. Field getters read the object at index 1 and push
 * one property. ShowPetList is the only field with a setter.
 */
using Client;
using Lua;
using LuaInterface;
using System;
using System.Collections.Generic;

namespace Lua.AutoWrap
{
    /// <summary>
    /// Holds no state; the public parameterless constructor does nothing, and all the work happens
    /// in static methods that Lua reaches through the tables built by Register.
    /// </summary>
    public class PlayerPetsInfoManagerWrap 
    {
        public PlayerPetsInfoManagerWrap()
        {
        }
        
        /// <summary>
        /// Builds the two name-to-callback tables and registers them, so it must run on a Lua state
        /// before any script uses Client.PlayerPetsInfoManager there. Each string is the exact name
        /// Lua code uses, and it is bound to the static method beside it.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Method table. Every instance entry expects the manager as its first stack value, as
            // a colon call supplies it: mgr:RequestUpgradeStar(5) arrives as the stack [mgr, 5]
            // with a count of 2. New and GetClassType need no receiver.
            LuaMethod[] members = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType),
                new LuaMethod("GetExpFromTo", GetExpFromTo),
                new LuaMethod("GetHostPetsInfo", GetHostPetsInfo),
                new LuaMethod("GetPetsInfo", GetPetsInfo),
                new LuaMethod("Init", Init),
                new LuaMethod("RequestChangePet", RequestChangePet),
                new LuaMethod("RequestDecomposePet", RequestDecomposePet),
                new LuaMethod("RequestPetActiveBless", RequestPetActiveBless),
                new LuaMethod("RequestPetActiveSpirit", RequestPetActiveSpirit),
                new LuaMethod("RequestPetExchangeSpirit", RequestPetExchangeSpirit),
                new LuaMethod("RequestPetUpBless", RequestPetUpBless),
                new LuaMethod("RequestPetUpSpirit", RequestPetUpSpirit),
                new LuaMethod("RequestReBirthPet", RequestReBirthPet),
                new LuaMethod("RequestUpgradeGradation", RequestUpgradeGradation),
                new LuaMethod("RequestUpgradeStar", RequestUpgradeStar),
                new LuaMethod("SetFocusPetDetailInfo", SetFocusPetDetailInfo),
                new LuaMethod("SetShowPetList", SetShowPetList),
                new LuaMethod("SetTempSinglePetInfo", SetTempSinglePetInfo),
            };
            
            // Field table of name, getter and setter. A null setter gives Lua no way to assign
            // that name, so only ShowPetList can be written. Instance is read from the static
            // property, while the other fields are read from a particular manager object.
            LuaField[] fields = new LuaField[] {
                new LuaField("Instance", get_Instance, null),
                new LuaField("ShowPetList", get_ShowPetList, set_ShowPetList),
                new LuaField("hostPetsInfo", get_hostPetsInfo, null),
                new LuaField("PetTemplateIds", get_PetTemplateIds, null),
                new LuaField("FocusSinglePetInfo", get_FocusSinglePetInfo, null),
                new LuaField("TempSinglePetInfo", get_TempSinglePetInfo, null),
                new LuaField("FocusPetId", get_FocusPetId, null),
                new LuaField("FocusPetIsMine", get_FocusPetIsMine, null),
            };
            
            // Registers the tables under the full name Client.PlayerPetsInfoManager and ties them
            // to the PlayerPetsInfoManager type, so objects of that type pushed to Lua resolve
            // these members.
            LuaManager.RegisterLib(L, "Client.PlayerPetsInfoManager", typeof(PlayerPetsInfoManager), members, fields, typeof(System.Object));
        }

        /// <summary>
        /// The attribute marks the method as a native-callable callback, as Mono and IL2CPP
        /// ahead-of-time builds require for a static method that Lua calls through a function
        /// pointer. Every callback below carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop returns the number of values on the stack, which on entry to a C function
            // equals the number of arguments Lua passed.
            int count = LuaDLL.lua_gettop(L);

            // Only the zero-argument constructor is exposed. Calling New() succeeds, but New(x)
            // has a count of 1 and raises a Lua error.
            if (count == 0)
            {
                PlayerPetsInfoManager obj = new PlayerPetsInfoManager();
                // Pushes the new object so Lua receives it as the single return value reported by
                // return 1.
                LuaManager.Push(L, obj);
                return 1;
            }
            else
            {
                // A count mismatch is reported as a Lua error naming the member. The same pattern
                // closes every method callback below.
                LuaDLL.luaL_error(L, "invalid arguments to ctor method: Client.PlayerPetsInfoManager.New" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {            
            // Pushes the System.Type object for PlayerPetsInfoManager, not an instance. No
            // arguments are read, so any count is accepted.
            LuaManager.Push(L, typeof(PlayerPetsInfoManager));
            return 1;
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetExpFromTo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Four values are the receiver plus three integers. For example, mgr:GetExpFromTo(1,
            // 5, 0) gives the stack [mgr, 1, 5, 0] and passes 1, 5 and 0 in that order.
            if (count == 4)
            {
                // GetNetObject fetches the C# object behind stack slot 1, and the cast requires it
                // to be a PlayerPetsInfoManager. A non-null object of another type makes the cast
                // throw InvalidCastException.
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // The explicit cast narrows the Lua number read from each slot to an int before
                // the call. The same conversion is used for every Int32 argument in this class.
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 3);
                System.Int32 arg2 = (System.Int32)LuaManager.GetNumber(L, 4);
                System.Int32 o = obj.GetExpFromTo(arg0,arg1,arg2);
                // The int result goes back to Lua as an ordinary number, and return 1 tells Lua
                // that one value was pushed.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.GetExpFromTo" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetHostPetsInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the receiver is expected. The HostPlayerPetsInfo object returned by the
            // instance method is pushed as a wrapped C# object.
            if (count == 1)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                Client.HostPlayerPetsInfo o = obj.GetHostPetsInfo();
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.GetHostPetsInfo" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int GetPetsInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // The single argument is converted to a 64-bit integer for the lookup, unlike the
                // int arguments that the other callbacks use.
                System.Int64 arg0 = (System.Int64)LuaManager.GetNumber(L, 2);
                Client.PlayerPetsInfo o = obj.GetPetsInfo(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.GetPetsInfo" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int Init(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // Init returns nothing, so the callback returns 0 and Lua receives no values. The
                // other void Request and Set methods behave the same way.
                obj.Init();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.Init" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestChangePet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // The team list is read with GetNetObject and cast directly to List<PetTeam>, so
                // Lua must pass an existing C# list object. The int lists elsewhere in this class
                // are instead converted with GetList_Int32.
                System.Collections.Generic.List<Client.PetTeam> arg0 = (System.Collections.Generic.List<Client.PetTeam>)LuaManager.GetNetObject(L, 2);
                obj.RequestChangePet(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestChangePet" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestDecomposePet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // GetList_Int32 produces a List<int> from the value in slot 2. The resulting list
                // goes to RequestDecomposePet unchanged.
                System.Collections.Generic.List<System.Int32> arg0 = LuaManager.GetList_Int32(L, 2);
                obj.RequestDecomposePet(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestDecomposePet" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestPetActiveBless(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the receiver is counted, because RequestPetActiveBless takes no parameters.
            if (count == 1)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                obj.RequestPetActiveBless();
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestPetActiveBless" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestPetActiveSpirit(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // The number goes through int and is then cast to PetCareerEnum. A C# enum cast
                // accepts any int, including values with no named member, so this step does not
                // check the range.
                Client.PetCareerEnum arg0 = (Client.PetCareerEnum)(int)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 3);
                obj.RequestPetActiveSpirit(arg0,arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestPetActiveSpirit" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestPetExchangeSpirit(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Five values are the receiver plus two career and number pairs. For example,
            // mgr:RequestPetExchangeSpirit(c1, 3, c2, 7) maps c1 and 3 to arg0 and arg1, and c2
            // and 7 to arg2 and arg3.
            if (count == 5)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                Client.PetCareerEnum arg0 = (Client.PetCareerEnum)(int)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 3);
                Client.PetCareerEnum arg2 = (Client.PetCareerEnum)(int)LuaManager.GetNumber(L, 4);
                System.Int32 arg3 = (System.Int32)LuaManager.GetNumber(L, 5);
                obj.RequestPetExchangeSpirit(arg0,arg1,arg2,arg3);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestPetExchangeSpirit" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestPetUpBless(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // Uses the same number-to-enum conversion as RequestPetActiveSpirit, and the
                // career is the only parameter.
                Client.PetCareerEnum arg0 = (Client.PetCareerEnum)(int)LuaManager.GetNumber(L, 2);
                obj.RequestPetUpBless(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestPetUpBless" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestPetUpSpirit(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // Slot 2 is the career enum and slot 3 is an int, in the same layout as
                // RequestPetActiveSpirit.
                Client.PetCareerEnum arg0 = (Client.PetCareerEnum)(int)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (System.Int32)LuaManager.GetNumber(L, 3);
                obj.RequestPetUpSpirit(arg0,arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestPetUpSpirit" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestReBirthPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                obj.RequestReBirthPet(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestReBirthPet" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestUpgradeGradation(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                obj.RequestUpgradeGradation(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestUpgradeGradation" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int RequestUpgradeStar(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                obj.RequestUpgradeStar(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.RequestUpgradeStar" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SetFocusPetDetailInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (System.Int32)LuaManager.GetNumber(L, 2);
                // The third slot is read as a C# bool through LuaManager.GetBoolean, after the int
                // in slot 2.
                System.Boolean arg1 = LuaManager.GetBoolean(L, 3);
                obj.SetFocusPetDetailInfo(arg0,arg1);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.SetFocusPetDetailInfo" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SetShowPetList(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // The list argument is converted with GetList_Int32, as in RequestDecomposePet,
                // before it is passed to the instance method.
                System.Collections.Generic.List<System.Int32> arg0 = LuaManager.GetList_Int32(L, 2);
                obj.SetShowPetList(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.SetShowPetList" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int SetTempSinglePetInfo(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                PlayerPetsInfoManager obj = (PlayerPetsInfoManager)LuaManager.GetNetObject(L, 1);
                // The second slot must hold a wrapped SinglePetInfo object, which is fetched and
                // cast in the same way as the receiver.
                Client.SinglePetInfo arg0 = (Client.SinglePetInfo)LuaManager.GetNetObject(L, 2);
                obj.SetTempSinglePetInfo(arg0);
                return 0;
            }
            else
            {
                LuaDLL.luaL_error(L, "invalid arguments to method: Client.PlayerPetsInfoManager.SetTempSinglePetInfo" + count);
                return 0;
            }
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_Instance(IntPtr L)
        {
            // Instance is a static property, so no receiver is read from the stack. The current
            // value is pushed each time the field is read from Lua.
            LuaManager.Push(L, Client.PlayerPetsInfoManager.Instance);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_ShowPetList(IntPtr L)
        {
            // For field access the owning object sits at stack index 1. A nil receiver leads to
            // the Lua error below rather than to a read of the property.
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index ShowPetList on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            LuaManager.Push(L, self.ShowPetList);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int set_ShowPetList(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index ShowPetList on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            // The new value is taken from index 3 and index 2 is left unread, which matches an
            // assignment call whose stack holds the object, the key and then the value. The Lua
            // value is converted to a fresh List<int> through GetList_Int32 before it is assigned.
            self.ShowPetList =LuaManager.GetList_Int32(L, 3);
            return 0;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_hostPetsInfo(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index hostPetsInfo on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            // Pushes the hostPetsInfo member of the resolved manager. The getters for
            // PetTemplateIds, FocusSinglePetInfo, TempSinglePetInfo, FocusPetId and FocusPetIsMine
            // below follow the same nil check and push pattern.
            LuaManager.Push(L, self.hostPetsInfo);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_PetTemplateIds(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index PetTemplateIds on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            LuaManager.Push(L, self.PetTemplateIds);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_FocusSinglePetInfo(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index FocusSinglePetInfo on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            LuaManager.Push(L, self.FocusSinglePetInfo);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_TempSinglePetInfo(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index TempSinglePetInfo on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            LuaManager.Push(L, self.TempSinglePetInfo);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_FocusPetId(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index FocusPetId on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            LuaManager.Push(L, self.FocusPetId);
            return 1;
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int get_FocusPetIsMine(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, "attempt to index FocusPetIsMine on a nil value");
            }

            PlayerPetsInfoManager self = (PlayerPetsInfoManager)obj;
            // Pushes FocusPetIsMine through LuaManager.Push in the same way as the other getters,
            // and returns 1 for the single pushed value.
            LuaManager.Push(L, self.FocusPetIsMine);
            return 1;
        }
    }
}
