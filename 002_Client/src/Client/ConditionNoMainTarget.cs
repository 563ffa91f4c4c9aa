/*
 * True when the behaviour context's current target can't be resolved to a battle unit with a
 * character, or when that character is dead, destroyed or skill-invisible. Nothing is cached, so
 * each evaluation looks the target up again.
 */
using UnityEngine;
using Unique;
using Metadata;

namespace Client
{
    public class ConditionNoMainTarget : Condition<NoMainTargetDescriptor>
    {
        public ConditionNoMainTarget ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            Client.StageUnits.BattleStageUnit target = _state.Finder.GetActor(_state.BehaviourContext.targetObject) as 
                Client.StageUnits.BattleStageUnit;
            if (target == null || target.ClientCharacter == null)
            {
                return true;
            }

            Client.Character.Character character = target.ClientCharacter;
            return character.IsDead () || character.IsDestroyed || character.IsSkillInvisible;
        }

        protected override void _OnBuildCompleted ()
        {
        }

        public override void OnPreRecycle()
        {
            base.OnPreRecycle ();
        }
    }
}
