/*
 * Loads a guide point unit: a UInt16 shape cast to AreaShapeType, then the inherited text and id,
 * in the same layout as the area unit template.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class GuidePointUnitTemplate : DisplayInfoTemplate, ILoadable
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
            return 10304;
        }
    }
}
