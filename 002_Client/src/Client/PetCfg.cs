/*
 * Exposes the pet constant configuration to C# and Lua as static read-only integers. A private
 * lazy getter fetches the PetConstantConfig from MetadataManager on first use and keeps it in a
 * static field. Every public property reads one field of that config, directly or through another
 * property. FollowPetNum, PetTeamSize and PetOrderSize are derived from PetTeamCount and
 * PetTeamPetNum. Nothing here validates the values, so pairs such as the min/max ranges are only
 * as consistent as the config table itself.
 */
using Metadata;
using LuaInterface;

namespace Client
{
    // 这一整个类的属性都返回宠物常量配置表中的对应值
    [Lua.Wrappable]
    public class PetCfg
    {
        /// <summary>
        /// Cached config. It stays null until the first property read, and it is fetched again on
        /// any later read while it is still null.
        /// </summary>
        private static PetConstantConfig __config = null;
        private static PetConstantConfig _config
        {
            get
            {
                // The lookup runs here and not in a static initializer, so the type can be
                // referenced before metadata is loaded as long as no property is read yet.
                if (__config == null)
                    __config = MetadataManager.Instance.GetConfig<PetConstantConfig>();
                return __config;
            }
        }
        /// <summary>
        /// Total pet slots across all teams, recomputed on each read. With PetTeamCount 3 and
        /// PetTeamPetNum 5 this returns 15.
        /// </summary>
        public static int FollowPetNum   //ATT:比所有宠物编队数量
        {
            get { return PetTeamCount * PetTeamPetNum; }
        }
        /// <summary>
        /// Teams times order positions (PetTeamSize*PetOrderSize) is every pet index, as in
        /// FollowPetNum.
        /// </summary>
        public static int PetTeamSize
        {
            get { return PetTeamCount; }
        }
        /// <summary>
        /// Alias of PetTeamPetNum. PetTeamSize * PetOrderSize equals FollowPetNum because both read
        /// the same two config fields.
        /// </summary>
        public static int PetOrderSize
        {
            get { return PetTeamPetNum; }
        }
        /// <summary>
        /// Each getter from here on goes through _config, so whichever one runs first triggers the
        /// metadata lookup.
        /// </summary>
        public static int PetUpgradeFishNum
        {
            get
            {
                return _config.PetUpgradeFishNum;
            }
        }
        public static int PetEquipLocNum
        {
            get
            {
                return _config.PetEquipLocNum;
            }
        }
        public static int PetSkillNum
        {
            get
            {
                return _config.PetSkillNum;
            }
        }
        /// <summary>
        /// PetTeamCount and PetTeamPetNum also feed FollowPetNum, PetTeamSize and PetOrderSize, so
        /// changing either table field changes all three derived values.
        /// </summary>
        public static int PetTeamCount
        {
            get
            {
                return _config.PetTeamCount;
            }
        }
        public static int PetTeamPetNum
        {
            get
            {
                return _config.PetTeamPetNum;
            }
        }
        /// <summary>
        /// Begin and end IDs are returned as stored. Nothing here ensures PetIndexBeginId is not
        /// greater than PetIndexEndId.
        /// </summary>
        public static int PetIndexBeginId
        {
            get
            {
                return _config.PetIndexBeginId;
            }
        }
        public static int PetIndexEndId
        {
            get
            {
                return _config.PetIndexEndId;
            }
        }
        /// <summary>
        /// 随机生成宠物索引的ID
        /// </summary>
        public static int PetIndexOtherId
        {
            get
            {
                return _config.PetIndexOtherId;
            }
        }
        /// <summary>
        /// The min/max pairs for quality, level, gradation, star and combine skill level are each
        /// read independently from the table. Callers that clamp with them must not assume Min
        /// &lt;= Max is enforced here.
        /// </summary>
        public static int PetQualityMin
        {
            get
            {
                return _config.PetQualityMin;
            }
        }
        public static int PetQualityMax
        {
            get
            {
                return _config.PetQualityMax;
            }
        }
        public static int PetQualityHint
        {
            get
            {
                return _config.PetQualityHint;
            }
        }
        public static int PetLevelMin
        {
            get
            {
                return _config.PetLevelMin;
            }
        }
        public static int PetLevelMax
        {
            get
            {
                return _config.PetLevelMax;
            }
        }
        public static int PetGradationMin
        {
            get
            {
                return _config.PetGradationMin;
            }
        }
        public static int PetGradationMax
        {
            get
            {
                return _config.PetGradationMax;
            }
        }
        public static int PetStarMin
        {
            get
            {
                return _config.PetStarMin;
            }
        }
        public static int PetStarMax
        {
            get
            {
                return _config.PetStarMax;
            }
        }
        public static int PetCombineSkillLevelMin
        {
            get
            {
                return _config.PetCombineSkillLevelMin;
            }
        }
        public static int PetCombineSkillLevelMax
        {
            get
            {
                return _config.PetCombineSkillLevelMax;
            }
        }
        public static int PetMutateQuality
        {
            get
            {
                return _config.PetMutateQuality;
            }
        }
        public static int PetMutateStar1
        {
            get
            {
                return _config.PetMutateStar1;
            }
        }
        public static int PetMutateStar2
        {
            get
            {
                return _config.PetMutateStar2;
            }
        }
        public static int PetGoldItemId
        {
            get
            {
                return _config.PetGoldItemId;
            }
        }
        public static int PetFishRoeId
        {
            get
            {
                return _config.PetFishRoeId;
            }
        }
        public static int GeneralPiecesItemId
        {
            get
            {
                return _config.GeneralPiecesItemId;
            }
        }
        public static int PetCombineShowSkill
        {
            get
            {
                return _config.PetCombineShowSkill;
            }
        }

        /// <summary>
        /// 宠物每个位置的星座数
        /// </summary>
        public static int PetConstellationNum
        {
            get
            {
                return _config.PetConstellationNum;
            }
        }

        /// <summary>
        /// 宠物每个位置的副星座数
        /// </summary>
        public static int PetConstellationVicePositionNum
        {
            get
            {
                return _config.PetConstellationVicePositionNum;
            }
        }
    }
}
