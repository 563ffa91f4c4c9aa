/*
 * Describes a fish pond: the model's position, Euler orientation and scale, the fishing spot that
 * defines the fishing area, and a weight. The constructor defaults to the origin, no rotation and
 * unit scale.
 */
using Unique;
using Unique.StageUnits;
using UnityEngine;
using Metadata;

namespace Unique.StageUnits
{
    public class FishPondUnitDescriptor : StageUnitDescriptor
    {
        public Vector3 position;
        public Vector3 orientation;
        public Vector3 scale;
        public FishingSpot fishingSpot;
        public int weight;

        public FishPondUnitDescriptor()
        {
            position = Vector3.zero;
            orientation = Vector3.zero;
            scale = Vector3.one;
        }

        public override int type
        {
            get { return StageUnitSubType.FishPondUnit; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new FishPondUnitDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            var desc_ = desc as FishPondUnitDescriptor;
            position = desc_.position;
            orientation = desc_.orientation;
            scale = desc_.scale;

            // The copy gets its own FishingSpot built field by field. The source must be a
            // FishPondUnitDescriptor, because the cast result is used unchecked.
            fishingSpot = new FishingSpot();
            fishingSpot.position = desc_.fishingSpot.position;
            fishingSpot.orientation = desc_.fishingSpot.orientation;
            fishingSpot.scale = desc_.fishingSpot.scale;
            weight = desc_.weight;
        }
    }
}
