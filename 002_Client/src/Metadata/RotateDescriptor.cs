/*
 * Action descriptor with randomised time and angle values. Both get defaults in the constructor,
 * and Load replaces each one only when its own presence flag is set.
 */
using Unique;

namespace Metadata
{
    public sealed class RotateDescriptor : ActionDescriptor, ILoadable
    {
        public Metadata.RandomSingle time;
        public Metadata.RandomSingle angle;

        public RotateDescriptor()
        {
            time = new Metadata.RandomSingle();
            angle = new Metadata.RandomSingle();
        }

        public override int descType { get { return 74; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            // Each optional value is a flag followed by its data, so the angle flag is read only
            // after the time block, if present, has been consumed.
            if (reader.ReadBoolean()) { this.time = (Metadata.RandomSingle)MetaFactory.Create(10577); this.time.Load(reader); }
            if (reader.ReadBoolean()) { this.angle = (Metadata.RandomSingle)MetaFactory.Create(10577); this.angle.Load(reader); }

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10600; }

    }

}
