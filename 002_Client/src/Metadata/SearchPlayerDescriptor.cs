/*
 * Action descriptor holding a search cooldown, which Load reads as a float before the inherited
 * layer; HasRef always returns false.
 */
namespace Metadata
{
    public sealed class SearchPlayerDescriptor : ActionDescriptor, ILoadable
    {
        public float searchCooldown;

        public SearchPlayerDescriptor()
        {
            // A cooldown of 3 applies only until Load reads the stored one.
            this.searchCooldown = 3;
        }

        public override int descType { get { return 65; } }

        public override bool HasRef(ObjectMeta meta, StageTemplate stageTemplate)
        {
            return false;
        }

        public override void Load(Unique.IO.IOctetsReader reader)
        {
            this.searchCooldown = reader.ReadSingle();

            this.layer = reader.ReadInt32();
        }

        public override System.UInt16 GetMetadataType() { return 10611; }
    }
}
