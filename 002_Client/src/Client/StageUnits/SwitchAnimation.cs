/*
 * Switches a monster's move or stand animation between the primary set in its NPC template and the
 * alternative set whose fields end in 2, writing the choice into the NPC's character data. A true
 * switchOrRevert picks the alternative set and false restores the primary one. When the NPC is
 * already in the matching state, the new action is played right away.
 */
using Client.Character;
using JLSGUbWRWlHBPFk832;
using Metadata;

namespace Client.StageUnits
{
    public class SwitchAnimation : Unique.ActionBase<SwitchAnimationDescriptor>
    {
        public SwitchAnimation()
        {
        }

        protected override void _OnStart()
        {
            Monster monster = _owner as Monster;
            // An owner that is not a Monster is logged as an error and interrupts the action.
            if (monster == null)
            {
                global::Console.Error.WriteLine( JLSGUbWRWlHBPFk832.sIUofD4GjFdvBpIyHZ.AiVF0Wc6T(74838));
                _Interrupt();
                return;
            }

            CharacterData charData = monster.npc.GetCharacterData();
            NPCTemplate template = monster.NPCTemplate;
            NPCTemplate.CommonActionData actions = template.present.More.actions;
            NPC npc = monster.npc;

            NPCAttributeData data = template.attribute;

            switch( _descriptor.type)
            {
                case SwitchAnimationType.MoveAnimation:
                    {
                        if (_descriptor.switchOrRevert)
                        {
                            // A move switch replaces three values together: the move action, the
                            // model move speed and the real move speed, each taken from the
                            // matching template field.
                            charData.MoveAction = actions.MoveAction2;
                            charData.ModelMoveSpeed = data.BaseMoveSpeed2;
                            charData.RealMoveSpeed.Redefine( data.MoveSpeed2, 1, 0);
                        }
                        else
                        {
                            charData.MoveAction = actions.MoveAction;
                            charData.ModelMoveSpeed = data.BaseMoveSpeed;
                            charData.RealMoveSpeed.Redefine( data.MoveSpeed, 1, 0);
                        }
                        if ( npc.IsMoving())
                        {
                            // Replays only while moving; otherwise only the stored action changes.
                            npc.PlayMoveAction(charData.MoveAction,0.2f);
                        }
                        break;
                    }

                case SwitchAnimationType.StandAnimation:
                    {
                        if (_descriptor.switchOrRevert)
                        {
                            charData.StandAction = actions.StandAction2;
                        }
                        else
                        {
                            charData.StandAction = actions.StandAction;
                        }
                        if ( npc.IsStand())
                        {
                            npc.PlayCommonAction(charData.StandAction, 0.2f);
                        }
                        break;
                    }

                // Any other animation type changes nothing, and the action still completes.
                default:
                    break;
            }

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }

    }
}
