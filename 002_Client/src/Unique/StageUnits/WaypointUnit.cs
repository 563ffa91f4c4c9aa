/*
 * Stage unit of type 12 that carries no data beyond the base descriptor. Its descriptor creates
 * descriptors of its own kind, and the unit passes initialisation and destruction straight to the
 * base class.
 */
using UnityEngine;
using Unique;
using Unique.StageUnits;

namespace Unique.StageUnits
{
    public sealed class WaypointUnitDescriptor : StageUnitDescriptor
    {
        public override int type
        {
            get { return 12; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new WaypointUnitDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
        }
    }

    public class WaypointUnit : StageUnit
    {
        public WaypointUnit()
        {

        }

        public override int type
        {
            get { return 12; }
        }

        protected override void _InitialseImpl(StageUnitDescriptor desc_)
        {
            WaypointUnitDescriptor mDesc = desc_ as WaypointUnitDescriptor;

            base._InitialseImpl(mDesc);
        }

        protected override void _DestroyImpl()
        {
            base._DestroyImpl();
        }
    }
}
