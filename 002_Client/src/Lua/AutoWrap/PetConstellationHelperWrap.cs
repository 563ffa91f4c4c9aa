/*
 * Exposes the static members of Client.PetConstellationHelper to Lua scripts. Register hands
 * LuaManager.RegisterLib a table of name-to-callback pairs and two field getters, and each
 * callback then serves one Lua call. Every callback except GetClassType and the two getters
 * follows the same path. It reads the argument count from the Lua stack and raises a Lua error
 * naming that count when it differs from the single arity it accepts. Otherwise it converts each
 * stack slot in order to the C# parameter type, calls the helper, and pushes exactly one result.
 * The callbacks keep no state of their own between calls.
 */
namespace Lua.AutoWrap
{
    public class PetConstellationHelperWrap
    {
        /// <summary>
        /// The empty constructor creates a wrapper with no fields; everything Lua reaches through
        /// this class is static.
        /// </summary>
        public PetConstellationHelperWrap()
        {
        }

        /// <summary>
        /// Lua can reach the callbacks below only through the names bound here, so a helper method
        /// gets no Lua access until it has both a callback and an entry in the arrays below.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Each entry pairs a name with the static callback of the same role below. The name is
            // produced at runtime by the Utility lookup from a numeric key rather than written
            // out. The entries follow the same order as the callback definitions, which makes a
            // missing or mismatched pair easy to spot.
            Lua.LuaMethod[] functions = new Lua.LuaMethod[]{new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(157220), new LuaInterface.LuaCSFunction(New)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(157230), new LuaInterface.LuaCSFunction(GetClassType)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561406), new LuaInterface.LuaCSFunction(CouldHostPlayerConstellationActiveViceStar)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561494), new LuaInterface.LuaCSFunction(CouldHostPlayerConstellationUpMainStar)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561574), new LuaInterface.LuaCSFunction(CouldHostPlayerConstellationUpViceStar)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561654), new LuaInterface.LuaCSFunction(GetCombinePassiveSkillIdAdd)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561712), new LuaInterface.LuaCSFunction(GetCombineSkillIdAdd)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561756), new LuaInterface.LuaCSFunction(GetConstellationOnePetIndexCombatPower)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561836), new LuaInterface.LuaCSFunction(GetFinalStatUpList)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561876), new LuaInterface.LuaCSFunction(GetHostPlayerLevelForNextTalent)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(561942), new LuaInterface.LuaCSFunction(GetHostPlayerPetsConstellationCP)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562010), new LuaInterface.LuaCSFunction(GetHostPlayerPetsConstellationCPByStatUpList)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562102), new LuaInterface.LuaCSFunction(GetHostPlayerRemainTalentNum)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562162), new LuaInterface.LuaCSFunction(GetHostPlayerTotalTalentNum)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562220), new LuaInterface.LuaCSFunction(GetMainStarStatUpList)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562266), new LuaInterface.LuaCSFunction(GetMaxViceStarLevelSum)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562314), new LuaInterface.LuaCSFunction(GetMultipleStatUpList)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562360), new LuaInterface.LuaCSFunction(GetMultipleStatUps)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562400), new LuaInterface.LuaCSFunction(GetNextViceStarLevelSum)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562450), new LuaInterface.LuaCSFunction(GetPetCareerEnum)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562486), new LuaInterface.LuaCSFunction(GetPlayerConstellationUpMainStarLevel)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562564), new LuaInterface.LuaCSFunction(GetStatUpListSum)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562600), new LuaInterface.LuaCSFunction(GetTotalTalentNum)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562638), new LuaInterface.LuaCSFunction(GetViceStarStatMultiList)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562690), new LuaInterface.LuaCSFunction(IsHostPlayerConstellationUnlocked)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562760), new LuaInterface.LuaCSFunction(IsHostPlayerHasMainStarToActivate)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562830), new LuaInterface.LuaCSFunction(IsHostPlayerHasMainStarToUpgrade)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562898), new LuaInterface.LuaCSFunction(IsHostPlayerHasViceStarToActivate)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(562968), new LuaInterface.LuaCSFunction(IsHostPlayerHasViceStarToUpgrade)), new Lua.LuaMethod(LuaDeObfuscator.Utility.DeObfuscate(563036), new LuaInterface.LuaCSFunction(ShowUpConstellationHint))};
            // Each field gets a getter callback and null in the setter slot, so only reading
            // MainStarLevelMax and ViceStarLevelMax is wired up from this side.
            Lua.LuaField[] fields = new Lua.LuaField[]{new Lua.LuaField(LuaDeObfuscator.Utility.DeObfuscate(563086), new LuaInterface.LuaCSFunction(get_MainStarLevelMax), null), new Lua.LuaField(LuaDeObfuscator.Utility.DeObfuscate(563122), new LuaInterface.LuaCSFunction(get_ViceStarLevelMax), null)};
            // Registers both arrays under the library name Client.PetConstellationHelper together
            // with the C# type; the arrays are passed as built, so their contents alone fix what
            // Lua can call.
            Lua.LuaManager.RegisterLib(L, "Client.PetConstellationHelper", typeof(Client.PetConstellationHelper), functions, fields, typeof(object));
        }

        /// <summary>
        /// The attribute marks the method as a LuaCSFunction target called from native code, which
        /// ahead-of-time compiled builds need for static methods handed out as delegates.
        /// </summary>
        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L)
        {
            // lua_gettop gives the number of arguments in this call. Only a call with none builds
            // an instance, so New() pushes one object and returns 1, while New(5) reaches the
            // error with a count of 1.
            int count = LuaInterface.LuaDLL.lua_gettop(L);
            if (count == 0)
            {
                Client.PetConstellationHelper obj = new Client.PetConstellationHelper();
                Lua.LuaManager.Push(L, obj);
                return 1;
            }
            
			// luaL_error raises a Lua error whose message ends with the received argument count;
			// the 0 returned reports that no results were pushed.
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(563158) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L)
        {
            // Pushes the System.Type of the helper rather than an instance. The stack is not
            // inspected, so any number of arguments is accepted.
            Lua.LuaManager.Push(L, typeof(Client.PetConstellationHelper));
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int CouldHostPlayerConstellationActiveViceStar(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.PetCareerEnum petCareerEnum;
				// The Lua number is cast first to int, which truncates toward zero, so 2.9 becomes
				// 2 and -1.5 becomes -1. The int is then cast to the enum, and C# does not check
				// that cast, so an int matching no defined PetCareerEnum member passes through
				// unchanged.
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				int index;
				// Slot 1 is the career and slot 2 the index. Both are plain numbers, so swapping
				// them in Lua passes each value to the other parameter without any error here.
				index = (int)Lua.LuaManager.GetNumber(L, 2);
				bool o = Client.PetConstellationHelper.CouldHostPlayerConstellationActiveViceStar(petCareerEnum, index);
				// lua_pushboolean gives Lua a real boolean rather than a number; this single push
				// is what the returned 1 counts.
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(563288) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int CouldHostPlayerConstellationUpMainStar(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Unlike the vice-star variants, this takes no index. A Lua call that passes one
			// anyway fails the arity check instead of having the extra value ignored.
			if (count == 1)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				bool o = Client.PetConstellationHelper.CouldHostPlayerConstellationUpMainStar(petCareerEnum);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			} 
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(563496) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int CouldHostPlayerConstellationUpViceStar(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				int index;
				// Same shape as the vice-star activation check: career in slot 1, index truncated
				// to int in slot 2.
				index = (int)Lua.LuaManager.GetNumber(L, 2);
				bool o = Client.PetConstellationHelper.CouldHostPlayerConstellationUpViceStar(petCareerEnum, index);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			} 
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(563696) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombinePassiveSkillIdAdd(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				// Read with the same int truncation as the enum arguments but with no enum step,
				// so 3.7 arrives as 3.
				int combineIdCount = (int)Lua.LuaManager.GetNumber(L, 1);
				int o = Client.PetConstellationHelper.GetCombinePassiveSkillIdAdd(combineIdCount);
				// The int result is widened to a Lua number, which holds any int value exactly.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(563896) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombineSkillIdAdd(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				int combineIdCount = (int)Lua.LuaManager.GetNumber(L, 1);
				// Same conversion and push as the passive variant; the two callbacks differ only
				// in which helper method they call.
				int o = Client.PetConstellationHelper.GetCombineSkillIdAdd(combineIdCount);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(564074) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetConstellationOnePetIndexCombatPower(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				int operate;
				// Slot 1 is a plain int here rather than an enum, and slot 2 must hold a C#
				// object.
				operate = (int)Lua.LuaManager.GetNumber(L, 1);
				Client.StatUpList stats;
				// The explicit cast throws InvalidCastException when the object fetched from slot
				// 2 is of another type. A null object becomes a null StatUpList and reaches the
				// helper as null.
				stats = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 2);
				float o = Client.PetConstellationHelper.GetConstellationOnePetIndexCombatPower(operate, stats);
				// The float result is widened to a double Lua number, which keeps its value
				// exactly.
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			} 
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(564238) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetFinalStatUpList(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Accepts exactly four arguments in a fixed order: character type, career, main-star
			// level, then a list of vice-star levels.
			if (count == 4)
			{
				Client.CharacterType petType;
				// CharacterType is converted like the career: truncated to int, then cast without
				// validation.
				petType = (Client.CharacterType)(int)Lua.LuaManager.GetNumber(L, 1);
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 2);
				int mainStarLevel;
				mainStarLevel = (int)Lua.LuaManager.GetNumber(L, 3);
				System.Collections.Generic.List<int> viceStarLevelList;
				// Slot 4 is read by the dedicated int-list reader instead of through GetNetObject
				// and a cast.
				viceStarLevelList = Lua.LuaManager.GetList_Int32(L, 4);
				Client.StatUpList o = Client.PetConstellationHelper.GetFinalStatUpList(petType, petCareerEnum, mainStarLevel, viceStarLevelList);
				// The StatUpList result is pushed as an object through LuaManager.Push rather than
				// as a number or boolean.
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(564438) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetHostPlayerLevelForNextTalent(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				// The helper returns an int, such as a level, which is pushed as a Lua number.
				int o = Client.PetConstellationHelper.GetHostPlayerLevelForNextTalent(petCareerEnum);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(564598) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetHostPlayerPetsConstellationCP(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				System.Collections.Generic.List<Metadata.StatUp> petOperates;
				// Whatever GetNetObject returns for slot 2 must be a List<Metadata.StatUp> or
				// null; any other object makes the cast throw InvalidCastException.
				petOperates = (System.Collections.Generic.List<Metadata.StatUp>)Lua.LuaManager.GetNetObject(L, 2);
				float o = Client.PetConstellationHelper.GetHostPlayerPetsConstellationCP(petCareerEnum, petOperates);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(564784) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetHostPlayerPetsConstellationCPByStatUpList(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				Client.StatUpList statUpList;
				// Takes the stats as one StatUpList instead of the List<StatUp> used by the
				// previous callback. Both callbacks push a float result.
				statUpList = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 2);
				float o = Client.PetConstellationHelper.GetHostPlayerPetsConstellationCPByStatUpList(petCareerEnum, statUpList);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(564972) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetHostPlayerRemainTalentNum(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				// Career is the only argument, converted through the same int-then-enum cast as
				// elsewhere.
				int o = Client.PetConstellationHelper.GetHostPlayerRemainTalentNum(petCareerEnum);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(565184) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetHostPlayerTotalTalentNum(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				// Same single career argument as the remaining-count callback, but this one calls
				// the total-count helper.
				int o = Client.PetConstellationHelper.GetHostPlayerTotalTalentNum(petCareerEnum);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(565364) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetMainStarStatUpList(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Three arguments: the same first three slots as GetFinalStatUpList, without the
			// vice-star level list.
			if (count == 3)
			{
				Client.CharacterType petType;
				petType = (Client.CharacterType)(int)Lua.LuaManager.GetNumber(L, 1);
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 2);
				int mainStarLevel;
				mainStarLevel = (int)Lua.LuaManager.GetNumber(L, 3);
				Client.StatUpList o = Client.PetConstellationHelper.GetMainStarStatUpList(petType, petCareerEnum, mainStarLevel);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(565542) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetMaxViceStarLevelSum(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Takes no arguments, so any value passed from Lua triggers the error.
			if (count == 0)
			{
				int o = Client.PetConstellationHelper.GetMaxViceStarLevelSum();
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			} 
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(565708) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetMultipleStatUpList(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.StatUpList statUpList;
				statUpList = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<float> multiple;
				// The multipliers must arrive as a List<float> object. A list of another element
				// type, such as List<double>, fails the cast.
				multiple = (System.Collections.Generic.List<float>)Lua.LuaManager.GetNetObject(L, 2);
				Client.StatUpList o = Client.PetConstellationHelper.GetMultipleStatUpList(statUpList, multiple);
				Lua.LuaManager.Push(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(565876) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetMultipleStatUps(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				System.Collections.Generic.List<Metadata.StatUp> statUps;
				statUps = (System.Collections.Generic.List<Metadata.StatUp>)Lua.LuaManager.GetNetObject(L, 1);
				System.Collections.Generic.List<float> multiple;
				multiple = (System.Collections.Generic.List<float>)Lua.LuaManager.GetNetObject(L, 2);
				System.Collections.Generic.List<Metadata.StatUp> o = Client.PetConstellationHelper.GetMultipleStatUps(statUps, multiple);
				// The result is a List<StatUp>, so it goes through the generic Push overload
				// instead of the single-object Push used for StatUpList results.
				Lua.LuaManager.Push<Metadata.StatUp>(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(566042) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetNextViceStarLevelSum(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				int lastLevel;
				// The previous level is truncated to int before the helper sees it.
				lastLevel = (int)Lua.LuaManager.GetNumber(L, 1);
				int o = Client.PetConstellationHelper.GetNextViceStarLevelSum(lastLevel);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(566202) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetCareerEnum(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				int baseTypeEnum;
				baseTypeEnum = (int)Lua.LuaManager.GetNumber(L, 1);
				Client.PetCareerEnum o = Client.PetConstellationHelper.GetPetCareerEnum(baseTypeEnum);
				// The enum result is cast back to int before pushing, so Lua receives a plain
				// number. That number can be passed straight into the career slot of the other
				// callbacks, which cast it back to PetCareerEnum.
				LuaInterface.LuaDLL.lua_pushnumber(L, (int)o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(566372) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPlayerConstellationUpMainStarLevel(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1)
			{
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 1);
				// Career in, int level out; this works like the other single-career callbacks that
				// return a number.
				int o = Client.PetConstellationHelper.GetPlayerConstellationUpMainStarLevel(petCareerEnum);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(566528) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetStatUpListSum(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2)
			{
				Client.StatUpList stat1;
				// Both operands are fetched as objects and cast the same way; a wrong type in
				// either slot throws InvalidCastException before the helper runs.
				stat1 = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 1);
				Client.StatUpList stat2;
				stat2 = (Client.StatUpList)Lua.LuaManager.GetNetObject(L, 2);
				// A single StatUpList result is pushed, which Lua receives as one object.
				Client.StatUpList o = Client.PetConstellationHelper.GetStatUpListSum(stat1, stat2);
				Lua.LuaManager.Push(L, o);
				return 1;
			} 
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(566726) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetTotalTalentNum(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Level comes first and career second, the reverse of the career-first order in the
			// other two-argument career callbacks. Writing the Lua call in that other order would
			// read the career as a level.
			if (count == 2)
			{
				int level;
				level = (int)Lua.LuaManager.GetNumber(L, 1);
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 2);
				int o = Client.PetConstellationHelper.GetTotalTalentNum(level, petCareerEnum);
				LuaInterface.LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(566882) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int GetViceStarStatMultiList(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Same four arguments in the same order as GetFinalStatUpList, with the vice-star list
			// read by the int-list reader.
			if (count == 4)
			{
				Client.CharacterType petType;
				petType = (Client.CharacterType)(int)Lua.LuaManager.GetNumber(L, 1);
				Client.PetCareerEnum petCareerEnum;
				petCareerEnum = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 2);
				int mainStarLevel;
				mainStarLevel = (int)Lua.LuaManager.GetNumber(L, 3);
				System.Collections.Generic.List<int> viceStarLevelList;
				viceStarLevelList = Lua.LuaManager.GetList_Int32(L, 4);
				Client.StatUpList o = Client.PetConstellationHelper.GetViceStarStatMultiList(petType, petCareerEnum, mainStarLevel, viceStarLevelList);
				Lua.LuaManager.Push(L, o);
				return 1;
			} 
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(567040) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsHostPlayerConstellationUnlocked(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Zero-argument query; the helper's boolean is pushed as a Lua boolean.
			if (count == 0)
			{
				bool o = Client.PetConstellationHelper.IsHostPlayerConstellationUnlocked();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(567212) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsHostPlayerHasMainStarToActivate(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				// Like the other zero-argument boolean queries, any argument passed from Lua is
				// rejected by the count check.
				bool o = Client.PetConstellationHelper.IsHostPlayerHasMainStarToActivate();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(567402) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsHostPlayerHasMainStarToUpgrade(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				bool o = Client.PetConstellationHelper.IsHostPlayerHasMainStarToUpgrade();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(567592) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsHostPlayerHasViceStarToActivate(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				bool o = Client.PetConstellationHelper.IsHostPlayerHasViceStarToActivate();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(567780) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int IsHostPlayerHasViceStarToUpgrade(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				bool o = Client.PetConstellationHelper.IsHostPlayerHasViceStarToUpgrade();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(567970) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int ShowUpConstellationHint(System.IntPtr L)
        {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				bool o = Client.PetConstellationHelper.ShowUpConstellationHint();
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			
			LuaInterface.LuaDLL.luaL_error(L, LuaDeObfuscator.Utility.DeObfuscate(568158) + count);
			return 0;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_MainStarLevelMax(System.IntPtr L)
        {
            // Getter for a field registered in Register; it does not inspect the stack and pushes
            // the field's value at the moment of the call.
            Lua.LuaManager.Push(L, Client.PetConstellationHelper.MainStarLevelMax);
            return 1;
        }

        [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
        private static int get_ViceStarLevelMax(System.IntPtr L)
        {
            // Same getter shape as MainStarLevelMax, reading ViceStarLevelMax instead.
            Lua.LuaManager.Push(L, Client.PetConstellationHelper.ViceStarLevelMax);
            return 1;
        }
    }
}
