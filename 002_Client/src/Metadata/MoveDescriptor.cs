/*
 * Action descriptor with a randomised duration. The constructor supplies a default RandomSingle,
 * and Load replaces it with a freshly created one only when the stream's presence flag is true.
 */
using Unique;

namespace Metadata
{
    public sealed class MoveDescriptor : ActionDescriptor, ILoadable
    {
        public Metadata.RandomSingle time;

        public MoveDescriptor()
        {
            time = new Metadata.RandomSingle();
        }

        public override int descType { get { return 73; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            // When the flag is false, time keeps its existing object, which is the default or
            // whatever an earlier Load set.
            if (reader.ReadBoolean()) { this.time = (Metadata.RandomSingle)MetaFactory.Create(10577); this.time.Load(reader); }

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10414; }

    }

}
