/*
 * Holds a pet's special skills: four combine values, an ordered list of active skills each paired
 * with a level, and a list of passive skill ids. Callers fill it through the Add methods, read
 * active entries by index, and call Clear to reset it for reuse; the constructor creates both
 * lists, and Clear only empties them.
 */
using System.Collections.Generic;

namespace Client.Character
{
    /// <summary>
    /// 宠物技能裂变技能
    /// </summary>
    public class PetSpecialSkillList
    {
        public int PetCombineSkill;
        public int PetCombineSkillLevel;
        public int PetCombineShowSkill;
        public int PetCombinePassiveSkill;
        public List<ActiveSkill> PetActiveSkills;
        /// <summary>
        /// 被动技能列表
        /// </summary>
        public List<int> PetPassiveSkills;

        public PetSpecialSkillList()
        {
            PetActiveSkills = new List<ActiveSkill>();
            PetPassiveSkills = new List<int>();
        }

        /// <summary>
        /// A value type, so PetActiveSkills[index] returns a copy, and changing a field on that
        /// copy does not change the stored entry.
        /// </summary>
        public struct ActiveSkill
        {
            public int id;
            public int level;
        }

        /// <summary>
        /// Zeroes the combine values and empties both lists but keeps the same list instances, so
        /// code holding a reference to a list sees it empty.
        /// </summary>
        public void Clear()
        {
            PetCombineSkill = 0;
            PetCombineSkillLevel = 0;
            PetCombineShowSkill = 0;
            PetCombinePassiveSkill = 0;
            if (PetActiveSkills != null)
                PetActiveSkills.Clear();
            if (PetPassiveSkills != null)
                PetPassiveSkills.Clear();
        }

        public void AddPetActiveSkills(int activeSkillId, int activeSkillLevel)
        {
            if (PetActiveSkills != null)
            {
                ActiveSkill skill;
                skill.id = activeSkillId;
                skill.level = activeSkillLevel;
                PetActiveSkills.Add(skill);
            }
        }

        public void AddPetPassiveSkills(int passiveSkillId)
        {
            if (PetPassiveSkills != null)
                PetPassiveSkills.Add(passiveSkillId);
        }

        public int GetPetActiveSkillsCount()
        {
            return PetActiveSkills.Count;
        }

        /// <summary>
        /// An out-of-range index, including a negative one, gives 0 instead of throwing;
        /// GetPetActiveSkillsLevel follows the same rule.
        /// </summary>
        public int GetPetActiveSkillsId(int index)
        {
            if (index >= 0 && index < PetActiveSkills.Count)
            {
                return PetActiveSkills[index].id;
            }
            return 0;
        }

        public int GetPetActiveSkillsLevel(int index)
        {
            if (index >= 0 && index < PetActiveSkills.Count)
            {
                return PetActiveSkills[index].level;
            }
            return 0;
        }

        /// <summary>
        /// Returns a new array on each call, so the caller can change it without touching the
        /// stored list.
        /// </summary>
        public int[] GetPetPassiveSkills()
        {
            if (PetPassiveSkills != null)
                return PetPassiveSkills.ToArray();
            return new int[0];
        }
    }
}
