/*
 * Resolves the combine skill for a pair of pets in three lookups. The master pet's career selects
 * a PetCombineSkillTemplate, the slave pet's career selects one entry inside it, and the sum of
 * both pets' stars selects a CombineSkill row from that entry. When pets are given by id, the vice
 * star levels that the master career's constellation holds for the slave career are summed.
 * PetConstellationHelper turns that sum into an active skill id offset, which is carried by the
 * ConstellationCombineSkill that is returned. Description lookups use only the two careers and
 * ignore stars and offsets.
 */
using Metadata;
using System.Collections.Generic;

namespace Client
{
    /// <summary>
    /// 宠物联合技能计算
    /// </summary>
    [Lua.Wrappable]
    public class PetCombineSkillHelper
    {
        public PetCombineSkillHelper()
        {
        }

        //============================
        // 使用星座获取联合技能
        //============================
        /// <summary>
        /// 获取玩家宠物联合技能
        /// </summary>
        /// <param name="petsinfo"></param>
        /// <param name="masterPetId"></param>
        /// <param name="slavePetId"></param>
        /// <returns>
        /// </returns>
        public static int GetPlayerPetCombineSkillId(PlayerPetsInfo petsinfo, int masterPetId, int slavePetId)
        {
            // Returns null when either pet is missing, not owned, has no template or detail, or no
            // table row matches; it is checked before reading the id.
            ConstellationCombineSkill combineSkill = _GetConstellationCombineSkill(petsinfo, masterPetId, slavePetId);
            // Zero is the value callers get when no combine skill could be resolved.
            if (combineSkill == null) return 0;
            return combineSkill.combine_skill_id;
        }

        /// <summary>
        /// 获取指定宠物联合技能描述
        /// </summary>
        /// <param name="masterPetId"></param>
        /// <param name="slavePetId"></param>
        /// <returns>
        /// </returns>
        public static string GetCombineSkillDescription(int masterPetId, int slavePetId)
        {
            // Takes pet template ids, not owned pets, so the text does not depend on stars or
            // constellation levels.
            return _GetCombineSkillDescription(masterPetId, slavePetId);
        }

        /// <summary>
        /// 获取我的宠物联合技能,包含星座加成
        /// </summary>
        /// <param name="masterPetId"></param>
        /// <param name="slavePetId"></param>
        /// <returns>
        /// </returns>
        public static ConstellationCombineSkill GetHostPetCombineSkill(int masterPetId, int slavePetId)
        {
            // Reads the host player's pets info, so the offset reflects the local player's
            // constellation. Other players' pets go through GetPetCombineSkill with their own
            // info.
            HostPlayerPetsInfo petsInfo = PlayerPetsInfoManager.Instance.GetHostPetsInfo();
            return _GetConstellationCombineSkill(petsInfo, masterPetId, slavePetId);
        }

        /// <summary>
        /// 获取指定玩家宠物联合技能,包含星座加成
        /// </summary>
        /// <param name="petsinfo"></param>
        /// <param name="masterPetId"></param>
        /// <param name="slavePetId"></param>
        /// <returns>
        /// </returns>
        public static ConstellationCombineSkill GetPetCombineSkill(PlayerPetsInfo petsinfo, int masterPetId, int slavePetId)
        {
            // Same lookup as GetHostPetCombineSkill, but against whatever pets info is passed in.
            return _GetConstellationCombineSkill(petsinfo, masterPetId, slavePetId);
        }
        /// <summary>
        /// 获取星座联合技能
        /// </summary>
        /// <param name="masterPetCareer"></param>
        /// <param name="slavePetCareer"></param>
        /// <param name="masterPetStar"></param>
        /// <param name="slavePetStar"></param>
        /// <param name="skillIdAdd"></param>
        /// <returns>
        /// </returns>
        public static ConstellationCombineSkill GetCombineSkill(PetCareerEnum masterPetCareer, PetCareerEnum slavePetCareer, int masterPetStar, int slavePetStar, int skillIdAdd)
        {
            // Only the given active skill offset is applied here; the passive skill offset is
            // fixed at zero.
            return _GetConstellationCombineSkill(masterPetCareer, slavePetCareer, masterPetStar, slavePetStar, skillIdAdd, 0);
        }


        /// <summary>
        /// 获取玩家宠物联合技能内部方法步骤:
        /// 1.获取宠物对应星级
        /// 2.获取宠物对应职业
        /// 3.获取宠物对联合技能
        /// </summary>
        /// <param name="masterPetCareer"></param>
        /// <param name="slavePetCareer"></param>
        /// <param name="masterPetStar"></param>
        /// <param name="slavePetStar"></param>
        /// <returns>
        /// </returns>
        private static ConstellationCombineSkill _GetConstellationCombineSkill(PlayerPetsInfo petsinfo, int masterPetId, int slavePetId)
        {
            // Each failed check below ends the lookup with null rather than throwing.
            if (petsinfo == null) return null;

            // 两个宠物必须要有至少1个是有效的
            if (masterPetId <= 0 && slavePetId <= 0) return null;

            // Both pets must be owned and have a template, which supplies the career, and a
            // detail, which supplies the star count.
            SinglePetInfo masterInfo = petsinfo.GetSinglePetInfo(masterPetId);
            if (masterInfo == null || masterInfo.Template == null || !masterInfo.Owned || masterInfo.Detail == null) return null;
            
            SinglePetInfo slaveInfo = petsinfo.GetSinglePetInfo(slavePetId);
            if (slaveInfo == null || slaveInfo.Template == null || !slaveInfo.Owned || slaveInfo.Detail == null) return null;

            //获取星座副星等级对联合技能ID加成
            int viceStarLevelSum = 0;
            // The constellation is chosen by the master pet's career, and the sum comes from the
            // vice stars tied to the slave pet's career. Without a constellation the sum stays 0,
            // and 0 still goes through the tier lookup.
            ConstellationInfo constellation = petsinfo.GetConstellationInfo((PetCareerEnum)masterInfo.Template.pet_career);
            if (constellation != null)
            {
                viceStarLevelSum = constellation.GetSumViceStarLevel((PetCareerEnum)slaveInfo.Template.pet_career);
            }
			int skillIdAdd = PetConstellationHelper.GetCombineSkillIdAdd(viceStarLevelSum);
			// Passive skill ids keep their table values on this path.
			int passiveSkillIdAdd = 0;

            return _GetConstellationCombineSkill((PetCareerEnum)masterInfo.Template.pet_career, (PetCareerEnum)slaveInfo.Template.pet_career,
                masterInfo.Detail.star, slaveInfo.Detail.star, skillIdAdd, passiveSkillIdAdd);
        }

        /// <summary>
        /// 获取宠物联合技能内部方法步骤:
        /// 1.获取宠物对应星级
        /// 2.获取宠物对应职业
        /// 3.获取宠物对联合技能
        /// </summary>
        /// <param name="masterPetCareer"></param>
        /// <param name="slavePetCareer"></param>
        /// <param name="masterPetStar"></param>
        /// <param name="slavePetStar"></param>
        /// <returns>
        /// </returns>
        private static ConstellationCombineSkill _GetConstellationCombineSkill(PetCareerEnum petCareer1, PetCareerEnum petCareer2, int petStar1, int petStar2, int skillIdAdd, int passiveSkillIdAdd)
        {
            // Careers become the int keys of the metadata tables. The first career is the master
            // and keys the template.
            int masterPetCareer = (int)petCareer1;
            int slavePetCareer = (int)petCareer2;

            //获取主星宠物联合技能
            Metadata.PetCombineSkillTemplate petCombine = MetadataManager.Instance.GetTemplate<Metadata.PetCombineSkillTemplate>(masterPetCareer);
            if (petCombine == null)
            {
                return null; //没找到
            }
            List<PetCombineSkillTemplate.SlavePetCareer> listCareers = petCombine.pet2_career;
            List<CombineSkill> combineSkill = null;
            // The loop has no break, so if several entries share the slave career, the last one
            // wins.
            for (int i = 0; i < listCareers.Count; ++i)
            {
                if (slavePetCareer == listCareers[i].pet2_careers_id)
                {
                    combineSkill = listCareers[i].pet_combine_skills;
                }
            }
            if (combineSkill == null)
            {
                return null; //没找到
            }

            // Stars are summed, so pets with 3 and 4 stars match a row whose star_sum is 7, and so
            // do pets with 5 and 2. The first matching row is returned; a sum with no row gives
            // null.
            int petStarSum = petStar1 + petStar2;

            //获取联合技能
            for (int i = 0; i < combineSkill.Count; i++)
            {
                if (petStarSum == combineSkill[i].star_sum)
                {
                    return new ConstellationCombineSkill(combineSkill[i], skillIdAdd, passiveSkillIdAdd);
                }
            }
            return null;
        }

        //获取联合技能描述
        private static string _GetCombineSkillDescription(int masterPetId, int slavePetId)
        {
            // Both ids must have a pet template; only their careers are passed on.
            Metadata.PetTemplate masterPetMetadata = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(masterPetId);
            if (masterPetMetadata == null)
            { 
                return string.Empty; //没找到
            }
            
            Metadata.PetTemplate slavePetMetadata = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetTemplate>(slavePetId);
            if (slavePetMetadata == null)
            {
                return string.Empty; //没找到
            }

            return _GetCombineSkillDescriptionByCareer(masterPetMetadata.pet_career, slavePetMetadata.pet_career);
        }

        //根据主星宠物职业ID和副星宠物职业ID 获取联合技能描述
        private static string _GetCombineSkillDescriptionByCareer(int masterPetCareerId, int slavePetCareerId)
        {
            // A missing master career template returns null. A slave career absent from that
            // template returns an empty string.
            Metadata.PetCombineSkillTemplate petCombine = Metadata.MetadataManager.Instance.GetTemplate<Metadata.PetCombineSkillTemplate>(masterPetCareerId);
            if (petCombine == null)
            {
                return null; //没找到
            }

            //获取联合技能描述
            List<PetCombineSkillTemplate.SlavePetCareer> listCareers = petCombine.pet2_career;
            string description = string.Empty;
            // As in the skill lookup, there is no break, so the last entry matching the slave
            // career supplies the description.
            for (int i = 0; i < listCareers.Count; ++i)
            {
                if (slavePetCareerId == listCareers[i].pet2_careers_id)
                {
                    description = listCareers[i].description;
                }
            }
            return description;
        }




    }
}
