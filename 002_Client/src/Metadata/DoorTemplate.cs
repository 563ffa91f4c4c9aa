/*
 * Loads a door's type and pattern, an optional PresentData, and then the inherited text and id.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class DoorTemplate : RenderableObjectTemplate, ILoadable
    {
        public int doorType;
        public int pattern;

        public override ushort GetMetadataType()
        {
            return 10180;
        }

        public override void Load(IOctetsReader reader)
        {
            this.doorType = reader.ReadInt32();
            this.pattern = reader.ReadInt32();
            // When the flag is false, present keeps the PresentData created by the
            // RenderableObjectTemplate constructor.
            if (reader.ReadBoolean())
            {
                this.present = (PresentData)MetaFactory.Create(10565);
                this.present.Load(reader);
            }
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }
    }
}
