/*
 * Exposes Client.PlayerPetsInfo to Lua scripts. Register gives the Lua manager a table of 31
 * method callbacks and 6 field accessors under the literal type name "Client.PlayerPetsInfo". Each
 * method callback counts its arguments with lua_gettop and takes the PlayerPetsInfo instance from
 * stack slot 1. It converts the remaining Lua numbers to int or enum values, calls the matching
 * instance member, and pushes any result back. Overloads that share one Lua name are told apart by
 * argument count alone. Field accessors fetch the instance with GetLuaObject and raise a Lua error
 * when it comes back null.
 */
namespace Lua.AutoWrap {
    /// <summary>
    /// Every callback is private and static, so Lua reaches them only through the delegates that
    /// Register passes to RegisterLib; the wrapper keeps no state between calls.
    /// </summary>
    public class PlayerPetsInfoWrap {
        /// <summary>
        /// Registration and all callbacks are static, so no instance is needed for them;
        /// constructing one only makes the single NameMappingUtils call below.
        /// </summary>
        public PlayerPetsInfoWrap() {
            NameMappingUtils.IgnoreNotExistedProperties();
        }
        /// <summary>
        /// Must run against a live Lua state L before scripts can use the type. It builds the
        /// method table and the field table, then registers both with PlayerPetsInfo as the CLR
        /// type and object as the base type. Each Lua-visible name comes from
        /// NameMappingUtils.GetString with its own numeric key, so a new member needs a new
        /// callback and a new entry here with its own key.
        /// </summary>
        public static void Register(System.IntPtr L) {
            // Thirty-one name and callback pairs, each LuaCSFunction delegate wrapping one static
            // method below. GetSinglePetInfo and SetSyncPetInfo appear once each even though each
            // fronts two C# overloads, because their callbacks choose the overload at call time
            // from the argument count.
            Lua.LuaMethod[] a = new Lua.LuaMethod[]{new Lua.LuaMethod(NameMappingUtils.GetString(157220), new LuaInterface.LuaCSFunction(New)), new Lua.LuaMethod(NameMappingUtils.GetString(157230), new LuaInterface.LuaCSFunction(GetClassType)), new Lua.LuaMethod(NameMappingUtils.GetString(339798), new LuaInterface.LuaCSFunction(Dispose)), new Lua.LuaMethod(NameMappingUtils.GetString(241708), new LuaInterface.LuaCSFunction(GetCombatPower)), new Lua.LuaMethod(NameMappingUtils.GetString(647104), new LuaInterface.LuaCSFunction(GetCombatPowerPure)), new Lua.LuaMethod(NameMappingUtils.GetString(647144), new LuaInterface.LuaCSFunction(GetCombineSkillByPetId)), new Lua.LuaMethod(NameMappingUtils.GetString(647192), new LuaInterface.LuaCSFunction(GetCombineSkillByTeamId)), new Lua.LuaMethod(NameMappingUtils.GetString(647242), new LuaInterface.LuaCSFunction(GetConstellationInfo)), new Lua.LuaMethod(NameMappingUtils.GetString(647286), new LuaInterface.LuaCSFunction(GetConstellationPetStats)), new Lua.LuaMethod(NameMappingUtils.GetString(647338), new LuaInterface.LuaCSFunction(GetConstellationPlayerStats)), new Lua.LuaMethod(NameMappingUtils.GetString(647396), new LuaInterface.LuaCSFunction(GetFollowPetIdList)), new Lua.LuaMethod(NameMappingUtils.GetString(647436), new LuaInterface.LuaCSFunction(GetPetId)), new Lua.LuaMethod(NameMappingUtils.GetString(647456), new LuaInterface.LuaCSFunction(GetPetIdByPetIndex)), new Lua.LuaMethod(NameMappingUtils.GetString(647496), new LuaInterface.LuaCSFunction(GetPetIdByPos)), new Lua.LuaMethod(NameMappingUtils.GetString(647526), new LuaInterface.LuaCSFunction(GetPetIdByTeamDuty)), new Lua.LuaMethod(NameMappingUtils.GetString(647566), new LuaInterface.LuaCSFunction(GetPetIndexByPetId)), new Lua.LuaMethod(NameMappingUtils.GetString(647606), new LuaInterface.LuaCSFunction(GetPetPositionById)), new Lua.LuaMethod(NameMappingUtils.GetString(647646), new LuaInterface.LuaCSFunction(GetPetQualityById)), new Lua.LuaMethod(NameMappingUtils.GetString(647684), new LuaInterface.LuaCSFunction(GetPetQualityByPos)), new Lua.LuaMethod(NameMappingUtils.GetString(647724), new LuaInterface.LuaCSFunction(GetPetTeamInfo)), new Lua.LuaMethod(NameMappingUtils.GetString(647756), new LuaInterface.LuaCSFunction(GetResonanceId)), new Lua.LuaMethod(NameMappingUtils.GetString(455418), new LuaInterface.LuaCSFunction(GetSinglePetInfo)), new Lua.LuaMethod(NameMappingUtils.GetString(647788), new LuaInterface.LuaCSFunction(GetTeamDutyByPetId)), new Lua.LuaMethod(NameMappingUtils.GetString(647828), new LuaInterface.LuaCSFunction(GetTeamIdByPetId)), new Lua.LuaMethod(NameMappingUtils.GetString(647864), new LuaInterface.LuaCSFunction(GetVacancyPetTeamIds)), new Lua.LuaMethod(NameMappingUtils.GetString(647908), new LuaInterface.LuaCSFunction(HasFollowPet)), new Lua.LuaMethod(NameMappingUtils.GetString(647936), new LuaInterface.LuaCSFunction(IsFollowingMaster)), new Lua.LuaMethod(NameMappingUtils.GetString(647974), new LuaInterface.LuaCSFunction(IsFollowPet)), new Lua.LuaMethod(NameMappingUtils.GetString(648000), new LuaInterface.LuaCSFunction(IsPetInLeftGrid)), new Lua.LuaMethod(NameMappingUtils.GetString(648034), new LuaInterface.LuaCSFunction(MatchPetGuideIdToLeftGrid)), new Lua.LuaMethod(NameMappingUtils.GetString(455930), new LuaInterface.LuaCSFunction(SetSyncPetInfo))};
            // Six fields, each with a getter and an optional setter. Only shapeshiftingPet and
            // CurrentPetTeam are given setters; the other four pass null in the setter position.
            Lua.LuaField[] b = new Lua.LuaField[]{new Lua.LuaField(NameMappingUtils.GetString(648088), new LuaInterface.LuaCSFunction(get_shapeshiftingPet), new LuaInterface.LuaCSFunction(set_shapeshiftingPet)), new Lua.LuaField(NameMappingUtils.GetString(648124), new LuaInterface.LuaCSFunction(get_IsMainStarActive), null), new Lua.LuaField(NameMappingUtils.GetString(648160), new LuaInterface.LuaCSFunction(get_SinglePetInfoList), null), new Lua.LuaField(NameMappingUtils.GetString(648198), new LuaInterface.LuaCSFunction(get_PetTeams), null), new Lua.LuaField(NameMappingUtils.GetString(648218), new LuaInterface.LuaCSFunction(get_CurrentPetTeam), new LuaInterface.LuaCSFunction(set_CurrentPetTeam)), new Lua.LuaField(NameMappingUtils.GetString(648250), new LuaInterface.LuaCSFunction(get_FirstPetId), null)};
            // Unlike the member names, the type name is passed as a plain string literal.
            Lua.LuaManager.RegisterLib(L, "Client.PlayerPetsInfo", typeof(Client.PlayerPetsInfo), a, b, typeof(object));
        }
        /// <summary>
        /// Lua-side constructor: it expects exactly one argument, a PlayerInfo, with no self slot,
        /// and pushes the new PlayerPetsInfo as its single result. The MonoPInvokeCallback
        /// attribute marks the static method as a target for native callbacks, which ahead-of-time
        /// compiled Mono and IL2CPP builds need for delegates handed to the Lua runtime.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int New(System.IntPtr L) {
            // lua_gettop returns the number of values on the stack, which at entry is the number
            // of arguments the script passed.
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                // The direct cast throws InvalidCastException if slot 1 holds an object of another
                // type; a null result passes through the cast and reaches the constructor.
                Client.PlayerInfo b = (Client.PlayerInfo)Lua.LuaManager.GetNetObject(L, 1);
                Client.PlayerPetsInfo c = new Client.PlayerPetsInfo(b);
                Lua.LuaManager.Push(L, c);
                // A LuaCSFunction returns how many results it pushed, here one.
                return 1;
            }
            // Any other count raises a Lua error whose message is a looked-up prefix followed by
            // the actual count; a call with 3 arguments, for example, appends "3".
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(648274), a));
            // luaL_error raises a Lua error and does not return normally, so this return exists
            // only to satisfy the C# compiler; the same holds for every error path below.
            return 0;
        }
        /// <summary>
        /// Reads no arguments and ignores whatever is on the stack; it always pushes the
        /// System.Type of PlayerPetsInfo as one result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetClassType(System.IntPtr L) {
            Lua.LuaManager.Push(L, typeof(Client.PlayerPetsInfo));
            return 1;
        }
        /// <summary>
        /// Needs exactly the instance; it calls Dispose on it and returns 0, because nothing is
        /// pushed back to Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int Dispose(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                // Scripts call methods with colon syntax, so the object itself occupies slot 1,
                // and a bare call with no object fails the count check above.
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                b.Dispose();
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(648388), a));
            return 0;
        }
        /// <summary>
        /// The float result is widened to double for lua_pushnumber. The widening is exact, so the
        /// Lua number equals the float value bit for bit.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombatPower(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                float c = b.GetCombatPower();
                LuaInterface.LuaDLL.lua_pushnumber(L, (double)c);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(648510), a));
            return 0;
        }
        /// <summary>
        /// Unlike GetCombatPower, the C# result is a long, implicitly converted to the double that
        /// lua_pushnumber takes; integers up to 2^53 in magnitude convert exactly.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombatPowerPure(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                long c = b.GetCombatPowerPure();
                LuaInterface.LuaDLL.lua_pushnumber(L, c);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(648646), a));
            return 0;
        }
        /// <summary>
        /// Pattern shared by the single-number wrappers: slot 1 is the instance, and slot 2 is a
        /// Lua number that the cast truncates toward zero, so 7.9 becomes 7 and -2.5 becomes -2. A
        /// number outside the int range gives an unspecified value from the unchecked double-to-int
        /// conversion.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombineSkillByPetId(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.ConstellationCombineSkill d = b.GetCombineSkillByPetId(c);
                // The returned ConstellationCombineSkill object is pushed as given, as one result.
                Lua.LuaManager.Push(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(648790), a));
            return 0;
        }
        /// <summary>
        /// Same shape as GetCombineSkillByPetId, but the truncated number goes to the team-id
        /// lookup; it also yields a ConstellationCombineSkill.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetCombineSkillByTeamId(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.ConstellationCombineSkill d = b.GetCombineSkillByTeamId(c);
                Lua.LuaManager.Push(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(648942), a));
            return 0;
        }
        /// <summary>
        /// The second argument is read as a number, truncated to int, and then cast to
        /// PetCareerEnum. The enum cast accepts any int, so a number that matches no defined career
        /// still reaches GetConstellationInfo unchanged.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetConstellationInfo(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                // Both casts are needed because GetNumber yields a double, and C# converts a
                // double to an enum only by way of an integral type.
                Client.PetCareerEnum c = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 2);
                Client.ConstellationInfo d = b.GetConstellationInfo(c);
                Lua.LuaManager.Push(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(649096), a));
            return 0;
        }
        /// <summary>
        /// Uses the same career conversion as GetConstellationInfo; the resulting StatUpList object
        /// is pushed to Lua as is.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetConstellationPetStats(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                Client.PetCareerEnum c = (Client.PetCareerEnum)(int)Lua.LuaManager.GetNumber(L, 2);
                Client.StatUpList d = b.GetConstellationPetStats(c);
                Lua.LuaManager.Push(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(649244), a));
            return 0;
        }
        /// <summary>
        /// Takes nothing besides the instance, unlike the pet-stats variant, which needs a career
        /// argument and so expects a count of 2.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetConstellationPlayerStats(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                Client.StatUpList c = b.GetConstellationPlayerStats();
                Lua.LuaManager.Push(L, c);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(649400), a));
            return 0;
        }
        /// <summary>
        /// The List&lt;int&gt; from GetFollowPetIdList is handed to Push as a single object, and
        /// the callback reports one result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetFollowPetIdList(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                System.Collections.Generic.List<int> c = b.GetFollowPetIdList();
                Lua.LuaManager.Push(L, c);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(649562), a));
            return 0;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetId(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 3) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                // A duty number that matches no defined PetDutyEnum member is still cast and
                // passed on.
                Client.PetDutyEnum d = (Client.PetDutyEnum)(int)Lua.LuaManager.GetNumber(L, 3);
                int e = b.GetPetId(c, d);
                // The int result goes out as a Lua number; converting int to double is always
                // exact.
                LuaInterface.LuaDLL.lua_pushnumber(L, e);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(649706), a));
            return 0;
        }
        /// <summary>
        /// The index is truncated from a Lua number and passed through without any range check in
        /// this wrapper.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetIdByPetIndex(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = b.GetPetIdByPetIndex(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(649830), a));
            return 0;
        }
        /// <summary>
        /// Same single-int pattern: the position number is truncated and the int result is pushed
        /// back as a number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetIdByPos(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = b.GetPetIdByPos(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(649974), a));
            return 0;
        }
        /// <summary>
        /// The argument layout matches GetPetId, with an int in slot 2 and a duty enum in slot 3,
        /// each truncated from a Lua number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetIdByTeamDuty(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 3) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.PetDutyEnum d = (Client.PetDutyEnum)(int)Lua.LuaManager.GetNumber(L, 3);
                int e = b.GetPetIdByTeamDuty(c, d);
                LuaInterface.LuaDLL.lua_pushnumber(L, e);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(650108), a));
            return 0;
        }
        /// <summary>
        /// Only converts the id in slot 2 to int and pushes the int that GetPetIndexByPetId
        /// returns.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetIndexByPetId(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = b.GetPetIndexByPetId(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(650252), a));
            return 0;
        }
        /// <summary>
        /// Same single-int pattern, with the id in slot 2 and the int result pushed as a Lua
        /// number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetPositionById(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = b.GetPetPositionById(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(650396), a));
            return 0;
        }
        /// <summary>
        /// Same single-int pattern; the quality comes back as an int and is pushed as a number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetQualityById(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = b.GetPetQualityById(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(650540), a));
            return 0;
        }
        /// <summary>
        /// Mirrors GetPetQualityById but passes the truncated number to the position-based lookup.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetQualityByPos(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = b.GetPetQualityByPos(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(650682), a));
            return 0;
        }
        /// <summary>
        /// The truncated number goes to GetPetTeamInfo, and the PetTeamInfo object it returns is
        /// pushed as the single result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetPetTeamInfo(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.PetTeamInfo d = b.GetPetTeamInfo(c);
                Lua.LuaManager.Push(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(650826), a));
            return 0;
        }
        /// <summary>
        /// Takes no argument besides the instance and pushes the int from GetResonanceId as a
        /// number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetResonanceId(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = b.GetResonanceId();
                LuaInterface.LuaDLL.lua_pushnumber(L, c);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(650962), a));
            return 0;
        }
        /// <summary>
        /// One Lua name fronts two C# overloads, chosen by count alone. obj:GetSinglePetInfo(5)
        /// gives a count of 2 and calls GetSinglePetInfo(int), while obj:GetSinglePetInfo(5, 1)
        /// gives 3 and calls the (int, PetDutyEnum) overload. Argument types play no part in the
        /// choice.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetSinglePetInfo(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.SinglePetInfo d = b.GetSinglePetInfo(c);
                Lua.LuaManager.Push(L, d);
                return 1;
            }
            // The extra slot-3 number is converted to PetDutyEnum before the two-parameter
            // overload is called.
            if (a == 3) {
                Client.PlayerPetsInfo e = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int f = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.PetDutyEnum g = (Client.PetDutyEnum)(int)Lua.LuaManager.GetNumber(L, 3);
                Client.SinglePetInfo h = e.GetSinglePetInfo(f, g);
                Lua.LuaManager.Push(L, h);
                return 1;
            }
            // Counts other than 2 or 3 fall through to the error.
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(651098), a));
            return 0;
        }
        /// <summary>
        /// The PetDutyEnum result is cast to int and then to double, so Lua receives its underlying
        /// number, the same form that the duty arguments of GetPetId and GetPetIdByTeamDuty read
        /// back in.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetTeamDutyByPetId(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                Client.PetDutyEnum d = b.GetTeamDutyByPetId(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, (double)(int)d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(651238), a));
            return 0;
        }
        /// <summary>
        /// Same single-int pattern: the pet id is truncated, and the team id is returned as a Lua
        /// number.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetTeamIdByPetId(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = b.GetTeamIdByPetId(c);
                LuaInterface.LuaDLL.lua_pushnumber(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(651382), a));
            return 0;
        }
        /// <summary>
        /// Takes only the instance, and pushes the List&lt;int&gt; from GetVacancyPetTeamIds as one
        /// object.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int GetVacancyPetTeamIds(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                System.Collections.Generic.List<int> c = b.GetVacancyPetTeamIds();
                Lua.LuaManager.Push(L, c);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(651522), a));
            return 0;
        }
        /// <summary>
        /// Pushes a Lua boolean rather than a number, so scripts can test the result directly.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int HasFollowPet(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 1) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                bool c = b.HasFollowPet();
                LuaInterface.LuaDLL.lua_pushboolean(L, c);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(651670), a));
            return 0;
        }
        /// <summary>
        /// The truncated int in slot 2 goes to IsFollowingMaster, and the bool result is pushed as
        /// a Lua boolean.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsFollowingMaster(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                bool d = b.IsFollowingMaster(c);
                LuaInterface.LuaDLL.lua_pushboolean(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(651802), a));
            return 0;
        }
        /// <summary>
        /// Same shape as IsFollowingMaster, but it calls IsFollowPet.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsFollowPet(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                bool d = b.IsFollowPet(c);
                LuaInterface.LuaDLL.lua_pushboolean(L, d);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(651944), a));
            return 0;
        }
        /// <summary>
        /// Two ints from slots 2 and 3, each truncated from a Lua number, are passed in that order.
        /// A script that swaps them is not caught here, because both are plain ints.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int IsPetInLeftGrid(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 3) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = (int)Lua.LuaManager.GetNumber(L, 3);
                bool e = b.IsPetInLeftGrid(c, d);
                LuaInterface.LuaDLL.lua_pushboolean(L, e);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(652074), a));
            return 0;
        }
        /// <summary>
        /// Same argument layout as IsPetInLeftGrid: two truncated ints passed in stack order, with
        /// a boolean result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int MatchPetGuideIdToLeftGrid(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 3) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int c = (int)Lua.LuaManager.GetNumber(L, 2);
                int d = (int)Lua.LuaManager.GetNumber(L, 3);
                bool e = b.MatchPetGuideIdToLeftGrid(c, d);
                LuaInterface.LuaDLL.lua_pushboolean(L, e);
                return 1;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(652212), a));
            return 0;
        }
        /// <summary>
        /// Two overloads share one name. A count of 2 means the instance plus a LuaOtherRolePetInfo
        /// object, and a count of 5 means the instance plus four ints, so obj:SetSyncPetInfo(1, 2,
        /// 3, 4) passes 1, 2, 3, 4 in that order. Counts of 3 or 4 raise the error. Neither branch
        /// pushes anything, so both return 0.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int SetSyncPetInfo(System.IntPtr L) {
            int a = LuaInterface.LuaDLL.lua_gettop(L);
            if (a == 2) {
                Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                // The branch is chosen by count alone, so slot 2 is cast to LuaOtherRolePetInfo
                // without any check of what the script passed there.
                Client.LuaOtherRolePetInfo c = (Client.LuaOtherRolePetInfo)Lua.LuaManager.GetNetObject(L, 2);
                b.SetSyncPetInfo(c);
                return 0;
            }
            if (a == 5) {
                Client.PlayerPetsInfo d = (Client.PlayerPetsInfo)Lua.LuaManager.GetNetObject(L, 1);
                int e = (int)Lua.LuaManager.GetNumber(L, 2);
                int f = (int)Lua.LuaManager.GetNumber(L, 3);
                int g = (int)Lua.LuaManager.GetNumber(L, 4);
                int h = (int)Lua.LuaManager.GetNumber(L, 5);
                d.SetSyncPetInfo(e, f, g, h);
                return 0;
            }
            LuaInterface.LuaDLL.luaL_error(L, string.Concat(NameMappingUtils.GetString(652370), a));
            return 0;
        }
        /// <summary>
        /// Field getters fetch the instance with GetLuaObject instead of GetNetObject and guard it:
        /// a null instance raises a Lua error before the cast and the member read.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_shapeshiftingPet(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(652506));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            Lua.LuaManager.Push(L, b.shapeshiftingPet);
            return 1;
        }
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_shapeshiftingPet(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(652602));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            b.shapeshiftingPet = (Client.ShapeshiftingPet)Lua.LuaManager.GetNetObject(L, 3);
            return 0;
        }
        /// <summary>
        /// Read-only from Lua, since Register gives this field a null setter; the value is pushed
        /// through the general Push overload.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_IsMainStarActive(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(652698));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            Lua.LuaManager.Push(L, b.IsMainStarActive);
            return 1;
        }
        /// <summary>
        /// The property is cast to IEnumerable&lt;SinglePetInfo&gt; to match the parameter of the
        /// generic Push&lt;T&gt; overload named explicitly here; it is read-only from Lua.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_SinglePetInfoList(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(652794));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            Lua.LuaManager.Push<Client.SinglePetInfo>(L, (System.Collections.Generic.IEnumerable<Client.SinglePetInfo>)b.SinglePetInfoList);
            return 1;
        }
        /// <summary>
        /// Same enumerable push as SinglePetInfoList, with PetTeam as the element type, and it is
        /// also read-only.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_PetTeams(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(652892));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            Lua.LuaManager.Push<Client.PetTeam>(L, (System.Collections.Generic.IEnumerable<Client.PetTeam>)b.PetTeams);
            return 1;
        }
        /// <summary>
        /// Getter half of the only writable int field; the value is pushed through the general Push
        /// overload.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_CurrentPetTeam(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(652972));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            Lua.LuaManager.Push(L, b.CurrentPetTeam);
            return 1;
        }
        /// <summary>
        /// As in the other setter, the value comes from slot 3, with slot 1 the instance. It is
        /// truncated to int before being stored, so assigning 2.9 from Lua stores 2.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int set_CurrentPetTeam(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(653064));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            b.CurrentPetTeam = (int)Lua.LuaManager.GetNumber(L, 3);
            return 0;
        }
        /// <summary>
        /// Read-only from Lua: the value of FirstPetId is read on every access and pushed as one
        /// result.
        /// </summary>
        [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
        private static int get_FirstPetId(System.IntPtr L) {
            object a = Lua.LuaManager.GetLuaObject(L, 1);
            if (a == null) {
                LuaInterface.LuaDLL.luaL_error(L, NameMappingUtils.GetString(653156));
            }
            Client.PlayerPetsInfo b = (Client.PlayerPetsInfo)a;
            Lua.LuaManager.Push(L, b.FirstPetId);
            return 1;
        }
    }
}
