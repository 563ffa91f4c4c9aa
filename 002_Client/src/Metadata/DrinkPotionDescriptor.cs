/*
 * Action descriptor without fields of its own: Load reads one int into the inherited layer, and
 * HasRef always reports false.
 */
namespace Metadata
{
    public sealed class DrinkPotionDescriptor : ActionDescriptor, ILoadable
    {
        public DrinkPotionDescriptor()
        {
        }

        public override int descType { get { return 83; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10181; }

    }

}
