/*
 * Exposes Client.StageUnits.Pit to Lua. Register builds two tables and hands both to
 * LuaManager.RegisterLib under the path "Client.StageUnits.Pit": one pairs name strings with
 * static method callbacks, the other pairs name strings with property getters and setters. Most
 * callbacks follow the same shape. They count the stack with lua_gettop and take slot 1 as the Pit
 * instance. They convert the remaining slots through LuaManager, call the matching Pit member,
 * push the results and return how many values they pushed. A count that matches no branch raises a
 * Lua error whose message is a looked-up string with the count appended.
 */
namespace Lua.AutoWrap
{
	using System;
	using Lua;
	using LuaInterface;
	
    /// <summary>
    /// Has no state of its own. Every member except the empty constructor is static, so the class
    /// only groups the callbacks that Register passes to LuaManager.
    /// </summary>
    public class PitWrap
    {
        public PitWrap() : base() { }
        
        /// <summary>
        /// Needs a valid Lua state pointer. Both tables are built fresh on every call, and nothing
        /// from Lua can reach these callbacks until this has run on that state.
        /// </summary>
        public static void Register(IntPtr L)
        {
            // Method table. New and GetClassType serve the type itself, and every other entry
            // expects a Pit in slot 1. The two PetSwitch entries add and remove event handlers
            // rather than calling a Pit method.
            LuaMethod[] arr0 = new LuaMethod[]
            {
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157220), New),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(157230), GetClassType),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(619810), add_PetSwitch),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(619840), remove_PetSwitch),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(619876), _ResetPetLiveState),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(619916), AutoSwitchPet),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(619946), CastCombineSkills),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(619984), CastCombineSkillsOver),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(117040), Destroy),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620030), ForceSwitchPet),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620062), GetAppropriatePetTeamIdOrder),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620122), GetCharacterId),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620154), GetCommonSkillCdNormalized),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620210), GetPetIndex),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620236), GetPetUnit),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620260), GetPetUnitByPetID),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620298), GetSkillCdNormalized),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620342), GetTeamId),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620364), GetTeamIdOrder),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620396), HandSwitchPet),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(601608), HideCurrentPet),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(65608), Init),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620426), IsPetExist),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620450), IterateAllPets),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620482), RedefineCombineSkillCd),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620530), ResetAllCombineSkillCd),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620578), ResetPetCharacterId),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620620), ResetPetUnitsPosition),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620666), ReviveAllPets),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620696), SetCharacterId),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(601782), TakeCurrentPetAway),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620728), TargetSwitchPet),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(38868), Tick),
                new LuaMethod(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(601822), UnhideCurrentPet)
            };
            // Property table. Each LuaField pairs a name with a getter and a setter, and only
            // AutoSwitch is given a setter; the rest pass null there. The first two getters read
            // static members of Pit, so they need no instance from the stack.
            LuaField[] arr1 = new LuaField[]
            {
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620762), get__petShowCombineSkillId, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620810), get__petShowCombineSkillLevel, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620864), get_LivePetCount, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620892), get_HavePetCount, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620920), get_CurrentPetCharacterId, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(620966), get_ComePetCharacterId, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621006), get_ComePetTeamId, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621036), get_LeavePetCharacterId, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621078), get_CurrentTeamId, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621108), get_CurrentPetOrders, null),
                new LuaField(JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(601534), get_AutoSwitch, set_AutoSwitch)
            };
            // The type passed here is the same one that GetClassType pushes. The last argument,
            // typeof(object), is handed to RegisterLib unchanged.
            LuaManager.RegisterLib(L, "Client.StageUnits.Pit", typeof(Client.StageUnits.Pit), arr0, arr1, typeof(object));
        }
        
        /// <summary>
        /// Constructs a Pit from Lua. Unlike the instance callbacks, slot 1 holds the constructor
        /// argument, a PlayerUnit, so exactly one value is accepted. The new Pit is pushed as the
        /// single result, and any other count, zero included, raises an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int New(IntPtr L)
        {
            // lua_gettop gives the number of values Lua passed. Callbacks compare it with the
            // exact counts they accept, and where there is an instance that count includes the
            // instance slot.
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                // The cast throws InvalidCastException if slot 1 holds a CLR object that is not a
                // PlayerUnit.
                Client.StageUnits.PlayerUnit arg0 = (Client.StageUnits.PlayerUnit)LuaManager.GetNetObject(L, 1);
                Client.StageUnits.Pit obj = new Client.StageUnits.Pit(arg0);
                LuaManager.Push(L, obj);
                return 1;
            }
            
            // Reached for any count other than 1. The actual count is appended to the message, so
            // a call with three values ends the text with 3.
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621144) + count);
            // A callback's return value is the number of results it left on the Lua stack; 0 means
            // nothing was pushed.
            return 0;
        }

        /// <summary>
        /// Pushes the System.Type of Pit and reads nothing from the stack, so it behaves the same
        /// however many arguments are passed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
            LuaManager.Push(L, typeof(Client.StageUnits.Pit));
            return 1;
        }
        
        /// <summary>
        /// Subscribes a Lua function to Pit.PetSwitch. There is no count check: slot 1 must be the
        /// Pit and slot 2 the function. The wrapper delegate is pushed back as the single result,
        /// and Lua has to keep that value so it can unsubscribe later through remove_PetSwitch.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int add_PetSwitch(IntPtr L)
        {
            Client.StageUnits.Pit self = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
            LuaFunction func = LuaManager.GetFunction(L, 2);
            System.Action<int, int> a;

			// When GetFunction gives null, the delegate stays null, and that null is both added to
			// the event and pushed back to Lua.
			if(func == null) 
				a = null;
			else 
				a = (System.Int32 arg0, System.Int32 arg1) => 
				{
					// The lambda captures func, so the LuaFunction stays referenced for as long as
					// the handler is subscribed. Both integers from each raise are forwarded to
					// Lua in their original order.
					func.CallAction(arg0, arg1);
				};
			
            // Subscribing before pushing means the handler is already live when Lua receives the
            // delegate.
            self.PetSwitch += a;
			// The exact delegate instance must be pushed. remove_PetSwitch unsubscribes by
			// delegate equality, and a new lambda wrapping the same Lua function would be a
			// different closure, so it would not match.
			LuaManager.Push(L, a);

            return 1;
        }

        /// <summary>
        /// Expects the Pit in slot 1 and, in slot 2, the delegate that add_PetSwitch returned. It
        /// does no count check and pushes nothing. The cast throws if slot 2 holds a CLR object of
        /// another type.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int remove_PetSwitch(IntPtr L)
        {
            Client.StageUnits.Pit self = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
            System.Action<int,int> a = (System.Action<int,int>)LuaManager.GetNetObject(L, 2);
            self.PetSwitch -= a;
            return 0;
        }
        
        /// <summary>
        /// Takes only the Pit and returns no results. CastCombineSkillsOver, Destroy, Init,
        /// RedefineCombineSkillCd, ResetAllCombineSkillCd, ResetPetCharacterId,
        /// ResetPetUnitsPosition and ReviveAllPets repeat this same one-slot, zero-result pattern.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _ResetPetLiveState(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj._ResetPetLiveState();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621236) + count);
            return 0;
        }
        
        /// <summary>
        /// Returns three values to Lua: the bool result first, then the two out integers in
        /// parameter order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int AutoSwitchPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                // The two numbers read here are thrown away, because AutoSwitchPet assigns both as
                // out parameters. The count check still demands them, so Lua must pass the Pit
                // plus two placeholder values such as 0 and 0.
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                bool o = obj.AutoSwitchPet(out arg0,out arg1);
                // Push order sets the Lua return order. A call that yields true with outs 2 and 5
                // returns true, 2, 5 to the script.
                LuaDLL.lua_pushboolean(L, o);
                LuaManager.Push(L, arg0);
                LuaManager.Push(L, arg1);
                return 3;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621358) + count);
            return 0;
        }
        
        /// <summary>
        /// Only the Pit is expected, and the bool result is pushed as a Lua boolean, one value.
        /// HideCurrentPet, TakeCurrentPetAway and UnhideCurrentPet follow the same one-slot,
        /// one-boolean pattern.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CastCombineSkills(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                bool o = obj.CastCombineSkills();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621470) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int CastCombineSkillsOver(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.CastCombineSkillsOver();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621590) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Destroy(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.Destroy();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621718) + count);
            return 0;
        }
        
        /// <summary>
        /// Unlike AutoSwitchPet, both integers here are real inputs, passed by value in slot order.
        /// Only the bool result comes back.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ForceSwitchPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                bool o = obj.ForceSwitchPet(arg0,arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621818) + count);
            return 0;
        }
        
        /// <summary>
        /// Same shape as AutoSwitchPet. Slots 2 and 3 must be present, but their values are
        /// replaced by the out parameters, and the script receives the bool followed by the two
        /// outs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetAppropriatePetTeamIdOrder(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                bool o = obj.GetAppropriatePetTeamIdOrder(out arg0,out arg1);
                LuaDLL.lua_pushboolean(L, o);
                LuaManager.Push(L, arg0);
                LuaManager.Push(L, arg1);
                return 3;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(621932) + count);
            return 0;
        }
        
        /// <summary>
        /// Picks the Pit overload by argument count. Two slots call the one-integer form and three
        /// slots call the two-integer form; any other count raises an error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCharacterId(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            // Two slots means the instance plus one integer.
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                var result = obj.GetCharacterId(arg0);
                // The result goes to Lua through lua_pushnumber, so whatever numeric type
                // GetCharacterId returns reaches the script as a plain Lua number.
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            else if(count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                var result = obj.GetCharacterId(arg0,arg1);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622074) + count);
            return 0;
        }
        
        /// <summary>
        /// Takes only the Pit. The float result is widened to double before the push, and widening
        /// is exact, so 0.25f reaches Lua as 0.25.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetCommonSkillCdNormalized(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                float o = obj.GetCommonSkillCdNormalized();
                LuaDLL.lua_pushnumber(L, (double)o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622188) + count);
            return 0;
        }
        
        /// <summary>
        /// One integer in, one number out. It accepts exactly the instance plus one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetPetIndex(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                // The (Int32) cast drops any fraction toward zero, so a Lua value of 2.9 arrives
                // as 2 and -2.9 as -2. The same conversion applies to every integer argument read
                // in these callbacks.
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                var result = obj.GetPetIndex(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622326) + count);
            return 0;
        }
        
        /// <summary>
        /// Overloaded by count like GetCharacterId. Both forms push the returned unit through
        /// LuaManager.Push rather than lua_pushnumber, so Lua receives the object itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetPetUnit(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                var result = obj.GetPetUnit(arg0);
                LuaManager.Push(L, result);
                return 1;
            }
            else if(count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                var result = obj.GetPetUnit(arg0,arg1);
                LuaManager.Push(L, result);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622434) + count);
            return 0;
        }
        
        /// <summary>
        /// Takes one integer and pushes the PetUnit that Pit returns for it. What Lua sees for an
        /// id with no unit depends on Pit and on how Push treats its result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetPetUnitByPetID(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                Client.StageUnits.PetUnit o = obj.GetPetUnitByPetID(arg0);
                LuaManager.Push(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622540) + count);
            return 0;
        }
        
        /// <summary>
        /// Takes the instance plus one integer, passed through unchanged. The float result is
        /// widened to double exactly as in GetCommonSkillCdNormalized.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetSkillCdNormalized(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                float result = obj.GetSkillCdNormalized(arg0);
                LuaDLL.lua_pushnumber(L, (double)result);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622660) + count);
            return 0;
        }
        
        /// <summary>
        /// One integer in, one number out, with the same two-slot check as GetPetIndex.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetTeamId(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                var result = obj.GetTeamId(arg0);
                LuaDLL.lua_pushnumber(L, result);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622786) + count);
            return 0;
        }
        
        /// <summary>
        /// Needs four slots. Slot 2 is a real input, while slots 3 and 4 are placeholders whose
        /// values the two out parameters replace. Three values come back: the bool, then the two
        /// outs in order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetTeamIdOrder(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 4)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                System.Int32 arg2 = (Int32)LuaManager.GetNumber(L, 4);
                bool o = obj.GetTeamIdOrder(arg0,out arg1,out arg2);
                LuaDLL.lua_pushboolean(L, o);
                LuaManager.Push(L, arg1);
                LuaManager.Push(L, arg2);
                return 3;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(622890) + count);
            return 0;
        }
        
        /// <summary>
        /// Mixes one input with one out parameter. Slot 2 is passed in, slot 3 is only a
        /// placeholder, and the callback returns the bool followed by the out integer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int HandSwitchPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                bool o = obj.HandSwitchPet(arg0,out arg1);
                LuaDLL.lua_pushboolean(L, o);
                LuaManager.Push(L, arg1);
                // The return count must equal the number of pushes. Here that is one boolean plus
                // one integer, so 2, not 3 as in AutoSwitchPet.
                return 2;
            }

            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623004) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int HideCurrentPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                bool o = obj.HideCurrentPet();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623116) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Init(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.Init();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623230) + count);
            return 0;
        }
        
        /// <summary>
        /// Two overloads chosen by count, as in GetCharacterId, but both forms push a boolean
        /// instead of a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IsPetExist(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                bool o = obj.IsPetExist(arg0);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if(count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                bool o = obj.IsPetExist(arg0,arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623324) + count);
            return 0;
        }
        
        /// <summary>
        /// Lets Lua visit pets through a callback. The function in slot 2 is wrapped as an Action
        /// of PetUnit and handed to Pit, which decides when and how often to call it. Nothing is
        /// pushed back, so the Lua call itself returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int IterateAllPets(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                LuaFunction func = LuaManager.GetFunction(L, 2);
                System.Action<Client.StageUnits.PetUnit> a;
				
                // If GetFunction yields null, null is passed to IterateAllPets unchanged; what
                // happens then is up to Pit.
                if(func == null) 
				    a = null;
				else 
				    a = (Client.StageUnits.PetUnit arg0) => 
				    {
					    // Each invocation forwards a single PetUnit to the Lua function through
					    // CallAction.
					    func.CallAction(arg0);
				    };
				
                obj.IterateAllPets(a);
				
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623430) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int RedefineCombineSkillCd(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.RedefineCombineSkillCd();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623544) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetAllCombineSkillCd(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.ResetAllCombineSkillCd();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623674) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetPetCharacterId(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.ResetPetCharacterId();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623804) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ResetPetUnitsPosition(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.ResetPetUnitsPosition();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(623928) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int ReviveAllPets(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                obj.ReviveAllPets();
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624056) + count);
            return 0;
        }
        
        /// <summary>
        /// Overloaded by count. Three slots pass two integers and four slots pass three, in slot
        /// order. Both forms push the bool result as the only value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int SetCharacterId(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                bool o = obj.SetCharacterId(arg0,arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if(count == 4)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                System.Int32 arg2 = (Int32)LuaManager.GetNumber(L, 4);
                bool o = obj.SetCharacterId(arg0,arg1,arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624168) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int TakeCurrentPetAway(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                bool o = obj.TakeCurrentPetAway();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624282) + count);
            return 0;
        }
        
        /// <summary>
        /// Same two-input, one-boolean shape as ForceSwitchPet; only the Pit method called differs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int TargetSwitchPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Int32 arg0 = (Int32)LuaManager.GetNumber(L, 2);
                System.Int32 arg1 = (Int32)LuaManager.GetNumber(L, 3);
                bool o = obj.TargetSwitchPet(arg0,arg1);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624404) + count);
            return 0;
        }
        
        /// <summary>
        /// Passes the number in slot 2 to Pit.Tick after narrowing it to float. A Lua value of
        /// 0.016 therefore arrives as the nearest float, which is not exactly 0.016.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Tick(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 2)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                System.Single arg0 = (float)LuaManager.GetNumber(L, 2);
                obj.Tick(arg0);
                return 0;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624520) + count);
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int UnhideCurrentPet(IntPtr L)
        {
            int count = LuaDLL.lua_gettop(L);
            
            if (count == 1)
            {
                Client.StageUnits.Pit obj = (Client.StageUnits.Pit)LuaManager.GetNetObject(L, 1);
                bool o = obj.UnhideCurrentPet();
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            
            LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624614) + count);
            return 0;
        }
        
        /// <summary>
        /// Reads a static member of Pit, so no instance is fetched and the stack is not read. The
        /// level getter below works the same way.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get__petShowCombineSkillId(IntPtr L)
        {
            LuaManager.Push(L, Client.StageUnits.Pit._petShowCombineSkillId);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get__petShowCombineSkillLevel(IntPtr L)
        {
            LuaManager.Push(L, Client.StageUnits.Pit._petShowCombineSkillLevel);
            return 1;
        }
        
        /// <summary>
        /// Instance getters fetch the object from slot 1 with GetLuaObject and raise a Lua error
        /// when it is null. They then cast to Pit and push the property value as one result. Every
        /// getter down to get_AutoSwitch repeats this pattern with a different property.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_LivePetCount(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624732));
            }

            // Only null is checked above, so a non-Pit object in slot 1 makes this cast throw
            // InvalidCastException.
            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.LivePetCount;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_HavePetCount(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624820));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.HavePetCount;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_CurrentPetCharacterId(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(624908));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.CurrentPetCharacterId;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ComePetCharacterId(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625014));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.ComePetCharacterId;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_ComePetTeamId(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625114));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.ComePetTeamId;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_LeavePetCharacterId(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625204));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.LeavePetCharacterId;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_CurrentTeamId(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625306));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.CurrentTeamId;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_CurrentPetOrders(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625396));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            // The value is handed to LuaManager.Push whatever its type, so its form in Lua is
            // whatever Push produces for it.
            var ret = o.CurrentPetOrders;
            LuaManager.Push(L, ret);
            return 1;
        }
        
        /// <summary>
        /// Getter half of the only property registered with both a getter and a setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int get_AutoSwitch(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625492));
            }

            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            var ret = o.AutoSwitch;
            LuaManager.Push(L, ret);
            return 1;
        }

        /// <summary>
        /// Setter for AutoSwitch. The object comes from slot 1 and the new value from slot 3; slot
        /// 2 is never read. Nothing is pushed, so it returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_AutoSwitch(IntPtr L)
        {
            object obj = LuaManager.GetLuaObject(L, 1);

            if (obj == null)
            {
                LuaDLL.luaL_error(L, JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(625576));
            }


            Client.StageUnits.Pit o = (Client.StageUnits.Pit)obj;
            // GetBoolean converts whatever value sits in slot 3, and the assignment runs straight
            // through the Pit property setter.
            o.AutoSwitch = LuaManager.GetBoolean(L, 3);

            return 0;
        }
    }
}
