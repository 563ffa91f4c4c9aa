/*
 * The camera area descriptor pairs a shape with a camera offset, a set of camera poses, a mask and
 * a priority. CopyFrom builds new CameraPose instances for the offset and each pose, so later
 * changes to the source do not reach this copy.
 */
using System;
using System.Xml.Serialization;
using static Unique.MathUtility;

namespace Unique.StageUnits
{
    public class CameraAreaUnitDescriptor : StageUnitDescriptor
    {
        public IShape shape;
        public Metadata.CameraPose offset;
        public Metadata.CameraPose[] poses;
        public int mask;
        public int priority;
        public TransformObject target;
        public CameraAreaUnitDescriptor()
        {
        }
        public override int type
        {
            get { return StageUnitType.CameraArea; }
        }
        override protected StageUnitDescriptor _Create()
        {
            return new CameraAreaUnitDescriptor();
        }
        public override void CopyFrom(StageUnitDescriptor desc)
        {
            base.CopyFrom(desc);
            CameraAreaUnitDescriptor cauDesc = desc as CameraAreaUnitDescriptor;
            // When the source has no offset or poses, this descriptor keeps whatever it already
            // held for those fields.
            if (cauDesc.offset != null)
            {
                offset = new Metadata.CameraPose();
                cauDesc.offset.CopyTo(offset);
            }
            if (cauDesc.poses != null)
            {
                poses = new Metadata.CameraPose[cauDesc.poses.Length];
                for (int i = 0; i < poses.Length; ++i)
                {
                    poses[i] = new Metadata.CameraPose();
                    cauDesc.poses[i].CopyTo(poses[i]);
                }
            }
            // The target is not taken from the source; it is set to the host player at copy time.
            target = Client.Character.PlayerManager.Instance.GetHostPlayer();
            mask = cauDesc.mask;
            priority = cauDesc.priority;
            _IShapeCopy(ref cauDesc.shape, ref shape);
        }
    }
}
