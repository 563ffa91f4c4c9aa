/*
 * Counts NPCs of the descriptor's template inside or outside an area, and is true once that count
 * reaches the descriptor's threshold. The area shape is resolved on first evaluation and cached
 * until recycle. It comes from the current stage template's area metadata first, then from a live
 * area stage unit. If neither yields a shape, the result is false and the lookup is retried next
 * time.
 */
using Client.StageUnits;
using Metadata;
using Unique;
using Unique.Stages;
using Unique.StageUnits;
using static Unique.MathUtility;

namespace Client
{
    public class ConditionOnAreaMonsterCount : Condition<OnAreaMonsterCountDescriptor>
    {
        private IShape _area;

        public ConditionOnAreaMonsterCount ()
        {
        }

        protected override void _OnBuildCompleted ()
        {
        }

        protected override bool _CalculateImpl ()
        {
            if (_area == null)
            {
                AreaUnitMetadata metadata = StageManager.Instance.CurrentStage.template.GetStageUnitMetadata(StageUnitMetadataType.AreaUnit, 
                                                    _descriptor.areaObject.id) as AreaUnitMetadata;
                if (metadata != null)
                {
                    _area = metadata.CreateShape ();
                }

                if (_area == null)
                {
                    Console.Error.WriteLine ("[OnAreaMonsterCount.Descriptor] no area in meta data: " 
                        + _descriptor.areaObject.GetDebugString ());
                }
            }

            // This fallback runs after the metadata lookup failed; the error above is still
            // logged, but a live area unit can still supply the shape.
            if (_area == null)
            {
                Unique.StageUnits.StageUnit stageUnit = StageUnitManager.Instance.GetStageUnit (_descriptor.areaObject);
                if (stageUnit != null)
                {
                    _area = (stageUnit.Descriptor as AreaUnitDescriptor).shape;
                }
            }

            if (_area != null)
            {
                int count = AIHelper.CheckCountInAreaCondition (_descriptor.in_or_out, _area, _descriptor.npcTemplate);
                // Example: with a threshold of 3, three matching NPCs give true and two give
                // false.
                return count >= _descriptor.count;
            }

            return false;
        }

        public override void OnPreRecycle ()
        {
            _area = null;
            base.OnPreRecycle ();
        }
    }
}
