using Lua;

namespace Client
{
    [Wrappable]
    public static class PetCombineSkillHelpler_Lua
    {
        /// <summary>
        /// Asks PetCombineSkillHelper for the combine skill of a master and slave pet pair and
        /// returns its combine_skill_id, or 0 when no combine skill is found.
        /// </summary>
        public static int GetPetCombineSkillId(PlayerPetsInfo petsinfo, int masterPetId, int slavePetId)
        {
            var skill = PetCombineSkillHelper.GetPetCombineSkill(petsinfo, masterPetId, slavePetId);
            if (skill != null)
            {
                return skill.combine_skill_id;
            }
            return 0;
        }
    }
}
