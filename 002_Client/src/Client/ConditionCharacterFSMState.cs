/*
 * Succeeds when the target unit's character is in the FSM state whose numeric value equals the
 * descriptor's type. For object type 2 the character is found at build completion, and an error is
 * logged if the unit is missing. Otherwise it is found on evaluation. In both cases it is cached
 * until recycle. A unit that can't be found yields the error result only when the manager reports
 * it removed; otherwise the result is false and the lookup is retried.
 */
using System;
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
    public class ConditionCharacterFSMState : Condition<CharacterFSMStateDescriptor>
    {
         protected Character.Character _actor;

        public ConditionCharacterFSMState()
            : base()
        {
        }

        protected override bool _CalculateImpl()
        {
            if (_actor == null)
            {
                Unique.StageUnits.StageUnit target = 
                    _state.Finder.GetActor(_descriptor.target) as Unique.StageUnits.StageUnit;

                if (target == null)
                {
                    // If the unit is missing but not reported removed, this returns false and
                    // _actor stays null, so the next evaluation looks again.
                    return StageUnitManager.Instance.IsRemoved(
                        _descriptor.target.objectType, _descriptor.target.id) && _ResultWhenError();
                }

                _actor = ClientStageUnitManager.GetCharacter(target);

                if (_actor == null)
                {
                    return _ResultWhenError();
                }
            }

            // Compares the state's enum value as an int with the descriptor's integer type.
            return (int)_actor.GetFSMState() == _descriptor.type;
        }

        protected override void _OnBuildCompleted()
        {
            if (_descriptor.target.objectType == 2)
            {
                Unique.StageUnits.StageUnit target = _state.Finder.GetActor(_descriptor.target) as Unique.StageUnits.StageUnit;

                if (target != null)
                {
                    _actor = ClientStageUnitManager.GetCharacter(target);
                }
                else
                {
                    // The object type is turned into its name only for the log message.
                    string type = ClientObjectType.ToString(_descriptor.target.objectType);

                    global::Console.Error.WriteLine("can not find target stage unit:{0}_{1}", type, _descriptor.target.id);
                }
            }
        
        }


        public override void OnPreRecycle()
        {
            _actor = null;

            base.OnPreRecycle();
        }
    }
}
