/*
 * Exposes the static settings of Client.PetCfg to Lua scripts as the library "Client.PetCfg".
 * Register builds two tables and passes both to LuaManager.RegisterLib: one of callable methods,
 * and one of read-only fields whose getters each push one static PetCfg member onto the Lua stack.
 * Every callback follows the Lua C-function convention. It reads its arguments from the stack of
 * the state L and returns the count of values it pushed. PetCfg is only instantiated through New,
 * and every field is read straight from the type.
 */
namespace Lua.AutoWrap {
    using System;
    using Client;
    using Lua;
    using LuaInterface;
    
    
    /// <summary>
    /// Holds only static callbacks; the empty instance constructor means an instance of this class
    /// carries no state.
    /// </summary>
    public class PetCfgWrap {
        
        public PetCfgWrap() {
        }
        
        /// <summary>
        /// The name strings in these arrays are the keys Lua code uses to reach each callback, so
        /// renaming one here changes the script-visible name.
        /// </summary>
        public static void Register(IntPtr L) {
            LuaMethod[] methods = new LuaMethod[] {
                new LuaMethod("New", New),
                new LuaMethod("GetClassType", GetClassType)};
            // Every field passes null as its setter, so these 29 values can be read from Lua but
            // have no write path through this wrapper.
            LuaField[] fields = new LuaField[] {
                new LuaField("FollowPetNum", get_FollowPetNum, null),
                new LuaField("PetUpgradeFishNum", get_PetUpgradeFishNum, null),
                new LuaField("PetEquipLocNum", get_PetEquipLocNum, null),
                new LuaField("PetSkillNum", get_PetSkillNum, null),
                new LuaField("PetTeamCount", get_PetTeamCount, null),
                new LuaField("PetTeamPetNum", get_PetTeamPetNum, null),
                new LuaField("PetIndexBeginId", get_PetIndexBeginId, null),
                new LuaField("PetIndexEndId", get_PetIndexEndId, null),
                new LuaField("PetIndexOtherId", get_PetIndexOtherId, null),
                new LuaField("PetQualityMin", get_PetQualityMin, null),
                new LuaField("PetQualityMax", get_PetQualityMax, null),
                new LuaField("PetQualityHint", get_PetQualityHint, null),
                new LuaField("PetLevelMin", get_PetLevelMin, null),
                new LuaField("PetLevelMax", get_PetLevelMax, null),
                new LuaField("PetGradationMin", get_PetGradationMin, null),
                new LuaField("PetGradationMax", get_PetGradationMax, null),
                new LuaField("PetStarMin", get_PetStarMin, null),
                new LuaField("PetStarMax", get_PetStarMax, null),
                new LuaField("PetCombineSkillLevelMin", get_PetCombineSkillLevelMin, null),
                new LuaField("PetCombineSkillLevelMax", get_PetCombineSkillLevelMax, null),
                new LuaField("PetMutateQuality", get_PetMutateQuality, null),
                new LuaField("PetMutateStar1", get_PetMutateStar1, null),
                new LuaField("PetMutateStar2", get_PetMutateStar2, null),
                new LuaField("PetGoldItemId", get_PetGoldItemId, null),
                new LuaField("PetFishRoeId", get_PetFishRoeId, null),
                new LuaField("GeneralPiecesItemId", get_GeneralPiecesItemId, null),
                new LuaField("PetCombineShowSkill", get_PetCombineShowSkill, null),
                new LuaField("PetConstellationNum", get_PetConstellationNum, null),
                new LuaField("PetConstellationVicePositionNum", get_PetConstellationVicePositionNum, null)};
            // Registers both tables under the dotted name "Client.PetCfg", together with the
            // wrapped type and typeof(System.Object) as the final type argument.
            LuaManager.RegisterLib(L, "Client.PetCfg", typeof(Client.PetCfg), methods, fields, typeof(System.Object));
        }
        
        /// <summary>
        /// The attribute lets this static method be handed to native Lua as a callback on
        /// ahead-of-time platforms such as IL2CPP; every callback below carries it for the same
        /// reason.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int New(IntPtr L) {
            // lua_gettop gives the number of arguments passed to this call.
            int count = LuaDLL.lua_gettop(L);
            // Only a zero-argument call constructs an object. A colon-style call such as
            // Client.PetCfg:New() passes the library table as argument 1, so it lands in the error
            // branch.
            if ((count == 0)) {
                Client.PetCfg obj = new Client.PetCfg();
                // Pushes the new object and returns 1, which is the number of results the Lua
                // caller receives.
                LuaManager.Push(L, obj);
                return 1;
            }
            // The count is appended with no separator, so a call with 2 arguments reports
            // "...Client.PetCfg.New2". luaL_error raises a Lua error, so the caller gets an error
            // rather than a nil result.
            LuaDLL.luaL_error(L, ("invalid arguments to ctor method: Client.PetCfg.New" + count));
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int GetClassType(IntPtr L) {
            // Pushes the System.Type for Client.PetCfg itself, not an instance, and ignores any
            // arguments on the stack.
            LuaManager.Push(L, typeof(Client.PetCfg));
            return 1;
        }
        
        /// <summary>
        /// Getters read no arguments and fetch the static member on every access, so Lua sees the
        /// value PetCfg holds at that moment rather than one captured at registration.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_FollowPetNum(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.FollowPetNum);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetUpgradeFishNum(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetUpgradeFishNum);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetEquipLocNum(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetEquipLocNum);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetSkillNum(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetSkillNum);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetTeamCount(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetTeamCount);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetTeamPetNum(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetTeamPetNum);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetIndexBeginId(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetIndexBeginId);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetIndexEndId(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetIndexEndId);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetIndexOtherId(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetIndexOtherId);
            return 1;
        }
        
        /// <summary>
        /// Min and Max are exposed by separate getters, and nothing here checks that PetQualityMin
        /// is at most PetQualityMax.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetQualityMin(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetQualityMin);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetQualityMax(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetQualityMax);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetQualityHint(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetQualityHint);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetLevelMin(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetLevelMin);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetLevelMax(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetLevelMax);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetGradationMin(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetGradationMin);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetGradationMax(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetGradationMax);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetStarMin(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetStarMin);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetStarMax(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetStarMax);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetCombineSkillLevelMin(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetCombineSkillLevelMin);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetCombineSkillLevelMax(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetCombineSkillLevelMax);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetMutateQuality(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetMutateQuality);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetMutateStar1(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetMutateStar1);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetMutateStar2(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetMutateStar2);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetGoldItemId(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetGoldItemId);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetFishRoeId(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetFishRoeId);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_GeneralPiecesItemId(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.GeneralPiecesItemId);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetCombineShowSkill(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetCombineShowSkill);
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetConstellationNum(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetConstellationNum);
            return 1;
        }
        
        /// <summary>
        /// Like the other getters, it returns 1 without looking at the stack, so any extra
        /// arguments passed from Lua are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int get_PetConstellationVicePositionNum(IntPtr L) {
            LuaManager.Push(L, Client.PetCfg.PetConstellationVicePositionNum);
            return 1;
        }
    }
}
