/*
 * Action descriptor holding a waypoint selection index and an arrival tolerance, read as an int
 * and a float before the inherited layer; HasRef reports no reference.
 */
namespace Metadata
{
    public sealed class MoveToWaypointDescriptor : ActionDescriptor, ILoadable
    {
        public int waypointSelection;
        public float tolerance;

        public MoveToWaypointDescriptor()
        {
            // The defaults, a selection of -1 and a tolerance of 3, hold only until Load reads
            // both values.
            this.waypointSelection = -1;
            this.tolerance = 3;
        }

        public override int descType { get { return 93; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.waypointSelection = reader.ReadInt32();
            this.tolerance = reader.ReadSingle();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10417; }

    }

}
