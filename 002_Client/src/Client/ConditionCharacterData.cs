/*
 * Checks a character's HP, MP or move speed against each attribute rule in the descriptor, and
 * succeeds only when every rule holds. For object type 2 the character is found at build
 * completion. Otherwise it is found on the first evaluation. Either way it is cached until
 * recycle. If the subject unit can't be found, the error result is returned only when the subject
 * is object type 17 or the stage unit manager reports it removed; otherwise the result is false
 * and the lookup is tried again next time.
 */
using System.Linq;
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
    public class ConditionCharacterData : Condition<Metadata.CharacterDataDescriptor>
    {
        /// <summary>
        /// Cached once found; OnPreRecycle clears it.
        /// </summary>
        private Character.Character _character;

        public ConditionCharacterData()
            : base()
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

                _character = ClientStageUnitManager.GetCharacter(stageUnit);

                if (_character == null)
                {
                    // _character stays null, so the lookup is repeated on the next evaluation.
                    return _ResultWhenError();
                }
            }

            return _CheckCharacterData();
        }

        protected override void _OnBuildCompleted()
        {
            // Only object type 2 subjects are found eagerly; all others wait for _CalculateImpl.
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

        private bool _CheckCharacterData()
        {
            // Stops at the first rule that fails. An empty attrs list gives true.
            for (int i = 0; i < _descriptor.attrs.Count; ++i)
            {
                CharacterDataDescriptor.CharacterAttribute attr = _descriptor.attrs[i];

                if (!_CheckCharacterData(attr.characterDataMask, attr.value, attr.op))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The relative cases divide the current value by the maximum. For example, HP 30 of 120
        /// gives 0.25, so a rule with value 0.5 and op Less passes. An unknown mask makes the rule
        /// fail.
        /// </summary>
        private bool _CheckCharacterData(int mask, float value, int op)
        {
            CharacterData data = _character.GetCharacterData();

            switch ((CharacterDataMask)mask)
            {
                case CharacterDataMask.HP_Absolute:
                    return _CheckValue(value, op, data.HealthPoint.Value);
                case CharacterDataMask.HP_Relative:
                    return _CheckValue(value, op, data.HealthPoint.Value / data.HealthPoint.Max);
                case CharacterDataMask.MP_Absolute:
                    return _CheckValue(value, op, data.MagicPoint.Value);
                case CharacterDataMask.MP_Relative:
                    return _CheckValue(value, op, data.MagicPoint.Value / data.MagicPoint.Max);
                case CharacterDataMask.MoveSpeed_Absolute:
                    return _CheckValue(value, op, _character.MoveSpeed);
                case CharacterDataMask.MoveSpeed_Relative:
                    return _CheckValue(value, op, _character.MoveSpeedRate);
                default:
                    return false;
            }
        }

        /// <summary>
        /// target is the threshold from the descriptor and source is the character's value. Equal
        /// and NotEqual compare floats exactly. Unknown op codes behave like Greater.
        /// </summary>
        private bool _CheckValue(float target, int op, float source)
        {
            switch ((ConditionOP)op)
            {
                case ConditionOP.Less:
                    return source < target;
                case ConditionOP.NotLess:
                    return source >= target;
                case ConditionOP.Greater:
                    return source > target;
                case ConditionOP.NotGreater:
                    return source <= target;
                case ConditionOP.Equal:
                    return source == target;
                case ConditionOP.NotEqual:
                    return source != target;
                default:
                    return source > target;
            }
        }
    }
}
