/*
 * Descriptor for HostPlayerUnit. It reports the host-player subtype, _Create makes a new
 * HostPlayerUnitDescriptor, and CopyFrom adds nothing to the base copy.
 */
using Client.Character;
using Unique;
using UnityEngine;
using Unique.StageUnits;

namespace Client.StageUnits
{
    public class HostPlayerUnitDescriptor : PlayerUnitDescriptor
    {
        public HostPlayerUnitDescriptor()
        {
        }

        public override int type
        {
            get { return StageUnitSubType.HostPlayerUnit; }
        }

        protected override StageUnitDescriptor _Create()
        {
            return new HostPlayerUnitDescriptor();
        }

        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
        }
    }
}
