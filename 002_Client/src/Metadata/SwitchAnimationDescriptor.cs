/*
 * Action descriptor holding an animation type and a switchOrRevert flag. Load reads the type as a
 * UInt16 cast to the enum, then the flag, then the inherited layer.
 */
namespace Metadata
{
    public sealed class SwitchAnimationDescriptor : ActionDescriptor, ILoadable
    {
        public Metadata.SwitchAnimationType type;
        public bool switchOrRevert;

        public SwitchAnimationDescriptor()
        {
            // switchOrRevert defaults to true until Load reads the stored flag.
            this.switchOrRevert = true;
        }

        public override int descType { get { return 92; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.type = ((Metadata.SwitchAnimationType)reader.ReadUInt16());
            this.switchOrRevert = reader.ReadBoolean();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10699; }

    }

}
