/*
 * Loads an area unit's shape, then the inherited text and id, from the stream. The shape is stored
 * as a UInt16 and cast to AreaShapeType.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class AreaUnitTemplate : DisplayInfoTemplate, ILoadable
    {
        public AreaShapeType shapeType;

        public override void Load(IOctetsReader reader)
        {
            this.shapeType = (AreaShapeType)reader.ReadUInt16();
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10048;
        }
    }
}
