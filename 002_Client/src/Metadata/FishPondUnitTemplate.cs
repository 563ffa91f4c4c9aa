/*
 * Loads a fish pond unit: an optional asset bundle URI, a UInt16 shape cast to AreaShapeType, then
 * the inherited text and id.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class FishPondUnitTemplate : DisplayInfoTemplate, ILoadable
    {
        public URI AssetsBundle;
        public AreaShapeType shapeType;

        public FishPondUnitTemplate()
        {
            this.AssetsBundle = new URI();
        }

        public override void Load(IOctetsReader reader)
        {
            // When the flag is false, the empty URI from the constructor is kept, so AssetsBundle
            // is not null after loading a new instance.
            if (reader.ReadBoolean())
            {
                this.AssetsBundle = (URI)MetaFactory.Create(10767);
                this.AssetsBundle.Load(reader);
            }
            this.shapeType = (AreaShapeType)reader.ReadUInt16();
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10253;
        }
    }
}
