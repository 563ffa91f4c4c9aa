/*
 * Action descriptor for a timed wait: Load reads a template flag, a base time, a random time and a
 * face-target flag in that order, then the inherited layer. HasRef always returns false.
 */
namespace Metadata
{
    public sealed class IdleDescriptor : ActionDescriptor, ILoadable
    {
        public bool useTemplate;
        public float time;
        public float randomTime;
        public bool faceToTarget;

        public IdleDescriptor()
        {
        }

        public override int descType { get { return 64; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        /// <summary>
        /// Each read consumes the next bytes of the stream, so the reads must keep this order or
        /// every later field is misread.
        /// </summary>
        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.useTemplate = reader.ReadBoolean();
            this.time = reader.ReadSingle();
            this.randomTime = reader.ReadSingle();
            this.faceToTarget = reader.ReadBoolean();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10334; }

    }

}
