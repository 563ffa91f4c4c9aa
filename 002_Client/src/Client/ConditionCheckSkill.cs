/*
 * Checks whether skills can be used on a battle unit, using one of four strategies chosen at build
 * completion: specific skill IDs, skill categories, any castable skill in selected lists, or the
 * player's pet combine skill. Building finds the owner and stores the matching check method in
 * _checker. Evaluation just calls that method, or returns the error result when no checker was set
 * because the owner was missing or the strategy was unknown. Recycling drops the checker and the
 * category list.
 */
using System;
using System.Collections.Generic;
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;
using UnityEngine;
using Client.BattleSync;

namespace Client
{
    public class ConditionCheckSkill : Unique.Condition<CheckSkillDescriptor>
    {
        delegate bool CheckFunction();

        private Client.StageUnits.BattleStageUnit _owner;
        /// <summary>
        /// Null when the owner lookup failed or the strategy value was not recognised.
        /// </summary>
        private CheckFunction _checker;
        /// <summary>
        /// Taken from the owner's CategorizedSkillList at build time, and only for the category
        /// strategy.
        /// </summary>
        private IEnumerable<CategorizedSkill> _categoriedSkillContainer;

        public ConditionCheckSkill()
            : base()
        {
        }

        protected override bool _CalculateImpl()
        {
            if (_checker == null)
            {
                return _ResultWhenError();
            }

            return _checker();
        }

        protected override void _OnBuildCompleted()
        {
            _owner = _state.Finder.GetActor(_descriptor.target) as BattleStageUnit;
            if (_owner == null)
            {
                global::Console.Error.WriteLine("无法找到角色：target:{0} id：{1}", _descriptor.target.ToString(), _state.StageUnit.AITemplateID);
                return;
            }

            switch ((SkillCheckStrategy)_descriptor.strategy) 
            {
                case SkillCheckStrategy.BySkillID:
                    _checker = _CheckBySkillID;
                    break;
                case SkillCheckStrategy.BySkillCategory:
                    Client.StageUnits.BattleStageUnit stageUnit = this._owner;
                    this._categoriedSkillContainer = stageUnit.CategorizedSkillList;
                    _checker = _CheckBySkillCategory;
                    break;
                case SkillCheckStrategy.AnyCastableExists:
                    _checker = _CheckAnyCastableSkillExists;
                    break;
                case SkillCheckStrategy.PetCombineSkill:
                    _checker = _CheckCombineSkill;
                    break;
                default :
                    global::Console.Error.WriteLine("错误的技能条件类型{0}", _descriptor.strategy);
                    break;
            }
        }

        /// <summary>
        /// With a non-zero value, every listed ID must be castable. With value 0, the check is true
        /// as soon as one ID is castable. The sign of each ID is passed as the flag and its
        /// absolute value as the skill: for example, -42 checks skill 42 with the flag set to
        /// false.
        /// </summary>
        private bool _CheckBySkillID()
        {
            foreach (var id in _descriptor.skillIDContainer)
            {
                bool canCast = AIHelper.CheckSkillCanCast(_owner.ClientCharacter, 
                    Mathf.Abs(id), id > 0);

                if (!canCast && _descriptor.value != 0)
                {
                    return false;
                }

                if (canCast && _descriptor.value == 0)
                {
                    return true;
                }
            }

            // Reached only if the loop made no early return. That means all IDs were castable
            // (value non-zero gives true) or none were (value 0 gives false). An empty container
            // also ends here.
            return _descriptor.value != 0;
        }

        /// <summary>
        /// value works as a category bitmask. The result is true for the first selectable skill
        /// whose typeCategory shares a bit with it and that can be cast. Skills that are not
        /// selectable are skipped.
        /// </summary>
        private bool _CheckBySkillCategory()
        {
            var iter = _categoriedSkillContainer.GetEnumerator();
            while (iter.MoveNext())
            {
                if (!iter.Current.CategorizedSelectable) { continue; }

                if (((_descriptor.value & iter.Current.typeCategory) != 0) &&
                    AIHelper.CheckSkillCanCast(_owner.ClientCharacter, iter.Current.skillID, true))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// value works as bit flags: 0x2 checks normal skills, 0x1 special, 0x4 affix and 0x8
        /// inherit, in that order. For example, value 3 checks the normal list and then the special
        /// list. A count above zero means at least one skill in that list can be cast.
        /// </summary>
        private bool _CheckAnyCastableSkillExists()
        {
            if (((_descriptor.value & 0x2) != 0) &&
                AIHelper.CollectCastableSkill(null, _owner.ClientCharacter, _owner.NormalSkillList) > 0)
            {
                return true;
            }

            if (((_descriptor.value & 0x1) != 0) &&
                AIHelper.CollectCastableSkill(null, _owner.ClientCharacter, _owner.SpecialSkillList) > 0)
            {
                return true;
            }

            if (((_descriptor.value & 0x4) != 0) &&
                AIHelper.CollectCastableSkill(null, _owner.ClientCharacter, _owner.AffixSkillList) > 0)
            {
                return true;
            }

            if (((_descriptor.value & 0x8) != 0) &&
                AIHelper.CollectCastableSkill(null, _owner.ClientCharacter, _owner.InheritSkillList) > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 只允许在战斗中使用!
        /// </summary>
        private bool _CheckCombineSkill()
        {
            var player = _owner as Client.StageUnits.PlayerUnit;
            if (player == null)
            {
                global::Console.Error.WriteLine("错误，没有找到主角！");
                return false;
            }

            // Every lookup below uses the player's current team.
            int curTeamId = player.pit.CurrentTeamId;

            var pet = player.pit.GetPetUnit(curTeamId, 0);
            var petprev = player.pit.GetPetUnit(curTeamId, 1);
            // The pets in slots 0 and 1 of the team must both exist and be alive.
            if (pet == null || pet.ClientCharacter == null || pet.ClientCharacter.IsDead())
            {
                return false;
            }
            if (petprev == null || petprev.ClientCharacter == null || petprev.ClientCharacter.IsDead())
            {
                return false;
            }


            // The pet in the team's current order slot supplies the combine skill.
            int currentpet = player.pit.CurrentPetOrders[curTeamId];
            var currentPetUnit = player.pit.GetPetUnit(curTeamId, currentpet);

            if(currentPetUnit == null){
            	return false;
            }

            if(currentPetUnit.pet == null){
            	return false;
            }

            float currentPetCd = player.pit.GetSkillCdNormalized(curTeamId);
            float mirrorCd = player.pit.GetCommonSkillCdNormalized();
            // The team's pet skill cooldown and the common cooldown must both be at zero in their
            // normalised form. Approximately allows for float error.
            if (!Mathf.Approximately(mirrorCd, 0) || !Mathf.Approximately(currentPetCd, 0))
            {
                return false;
            }

            var currentPet = currentPetUnit.pet;
            // The combine skill ID comes from the pet's character data. The skill must exist, be
            // neither cooling nor effecting, and be accepted by the pet's cast requirement check.
            int skillId = currentPet.GetCharacterData().PetCombineSkillId;
            var skill = currentPet.GetSkill(skillId);
            
            if (skill == null)
            {
                return false;
            }

            if (skill.IsCooling)
            {
                return false;
            }

            if (skill.IsEffecting)
            {
                return false;
            }

            if (currentPet.CastSkillRequirement(skill) != CastSkillRequirementResult.Accept)
            {
                return false;
            }
            return true;
        }

        public override void OnPreRecycle()
        {
            _categoriedSkillContainer = null;
            _checker = null;
            base.OnPreRecycle();
        }
    }
}
