/*
 * Succeeds when the subject character's mark status for the descriptor's markStatus key equals the
 * descriptor's value. For object type 2 the character is found at build completion; otherwise it
 * is found on the first evaluation. It is cached until recycle. A missing unit yields the error
 * result only for object type 17 or a unit the manager reports removed; otherwise the result is
 * false and the lookup is retried.
 */
using Unique;
using Client.StageUnits;
using Unique.IO;
using Metadata;
using Unique.UIEngine;
using Client.UI.Controller;
using Client.Stages;
using Client.Character;
using Unique.Skill;
using Unique.StageUnits;

namespace Client
{
    public class ConditionCharacterMarkStatus : Condition<CharacterMarkStatusDescriptor>
    {
        private Character.Character _character;

        public ConditionCharacterMarkStatus() : base()
        {

        }

        protected override bool _CalculateImpl()
        {
            if (_character == null)
            {
                Unique.StageUnits.StageUnit stageUnit = _state.Finder.GetActor(_descriptor.subject) as Unique.StageUnits.StageUnit;

                if (stageUnit == null)
                {
                    return (_descriptor.subject.objectType == 17 // player will not be destroyed
                        || StageUnitManager.Instance.IsRemoved(_descriptor.subject.objectType, _descriptor.subject.id))
                        && _ResultWhenError();
                }

                // If no character is found here, _character stays null and the next evaluation
                // searches again.
                _character = ClientStageUnitManager.GetCharacter(stageUnit);

                if (_character == null)
                {
                    return _ResultWhenError();
                }
            }

            // Compares with exact equality against the descriptor's value.
            return _character.GetMarkStatus(_descriptor.markStatus) == _descriptor.value;
        }

        protected override void _OnBuildCompleted()
        {
            if (_descriptor.subject.objectType == 2)
            {
                Unique.StageUnits.StageUnit stageUnit = _state.Finder.GetActor(_descriptor.subject) as Unique.StageUnits.StageUnit;

                if (stageUnit != null)
                {
                    _character = ClientStageUnitManager.GetCharacter(stageUnit);
                }
            }        
        }

        public override void OnPreRecycle()
        {
            _character = null;

            base.OnPreRecycle();
        }
    }
}
