/*
 * Reports whether a battle unit has moved farther from its spawn point than a limit. At build
 * completion it finds the subject, takes the limit from the descriptor or from the character's
 * chase radius, squares it, and reads the birth position from the current stage template's
 * metadata for that unit. If any of these steps fails, _initFaild stays set and each evaluation
 * returns completeWhenError instead.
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
using Unique.Stages;
using UnityEngine;

namespace Client
{
    public class ConditionBirthPointDistanceExceed : Unique.Condition<BirthPointDistanceExceedDescriptor>
    {
        private BattleStageUnit _self;
        private float _sqrDistance;
        private Vector3 _birthPoint;
        private bool _initFaild;

        public ConditionBirthPointDistanceExceed()
            : base()
        {

        }

        protected override bool _CalculateImpl()
        {
            if (_initFaild)
            {
                return _descriptor.completeWhenError;
            }

            // Compares squared lengths. With a limit of 5 the threshold is 25, so a unit at offset
            // (3, 0, 4) gives exactly 25 and does not yet count as exceeding.
            return (_self.GetPosition() - _birthPoint).sqrMagnitude > _sqrDistance;
        }

        protected override void _OnBuildCompleted()
        {
            var actor = _state.Finder.GetActor(_descriptor.subject);

            // Set before the checks so that any missing piece below leaves the condition failed.
            _initFaild = true;

            if (actor is BattleStageUnit)
            {
                _self = actor as BattleStageUnit;

                float distance = !_descriptor.useNPCAttributeData ? _descriptor.distance
                    : _self.ClientCharacter.GetCharacterData().ChaseFiledRadius.Value;

                _sqrDistance = distance * distance;

                var metadata = Unique.Stages.StageManager.Instance.CurrentStage.template.GetStageUnitMetadata(
                    (StageUnitMetadataType)_self.Descriptor.stageUnitMetadataType, _self.Descriptor.unitTemplateID);

                if (metadata != null)
                {
                    _birthPoint = metadata.position;
                    _initFaild = false;
                }
            }
        }

        public override void OnPreRecycle()
        {
            _self = null;
            _sqrDistance = 0;
            _birthPoint = Vector3.zero;
            _initFaild = false;

            base.OnPreRecycle();
        }
    }
}
