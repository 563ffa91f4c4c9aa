/*
 * Picks one castable skill at random from those of the owner's skill lists that the descriptor
 * enables, and stores its id in the shared context for a later cast such as CastSkill. The id is
 * cleared to zero first, so every exit without a pick leaves zero behind: no character, rooted or
 * forced action, or no castable skill.
 */
using Client.Character;
using JLSGUbWRWlHBPFk832;
using Metadata;
using UnityEngine;
using MDO = Metadata.ObjectData;

namespace Client.StageUnits
{
    public class RandomSelectSkill : Unique.ActionBase<RandomSelectSkillDescriptor>
    {
        public RandomSelectSkill()
        {
        }

        protected override void _OnStart()
        {
            _context.selectedSkillID = 0;
            base._OnStart();

            BattleStageUnit bsu = _owner as BattleStageUnit;
            if ( bsu.ClientCharacter == null)
            {
                global::Console.Error.WriteLine( JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(75632));
                _Interrupt();
                return;
            }

            System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>( 4);

            if ( bsu.ClientCharacter.IsRooted() || bsu.ClientCharacter.IsForceAction())
            {
                _Interrupt();
                return;
            }

            if ( _descriptor.SpecialList)
            {
                AIHelper.CollectCastableSkill( list, bsu.ClientCharacter, bsu.SpecialSkillList);
            }
            if ( _descriptor.NormalList)
            {
                AIHelper.CollectCastableSkill( list, bsu.ClientCharacter, bsu.NormalSkillList);
            }
            if ( _descriptor.AffixList)
            {
                AIHelper.CollectCastableSkill( list, bsu.ClientCharacter, bsu.AffixSkillList);
            }
            if ( _descriptor.InheritList)
            {
                AIHelper.CollectCastableSkill( list, bsu.ClientCharacter, bsu.InheritSkillList);
            }

            if ( list.Count > 0)
            {
                // Integer Random.Range excludes its upper bound, so with three collected ids each
                // of indexes 0, 1 and 2 is drawn with equal chance.
                _context.selectedSkillID = list[UnityEngine.Random.Range( 0, list.Count)];
            }

            // The action completes even when nothing was collected.
            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
