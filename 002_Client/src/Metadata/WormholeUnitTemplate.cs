/*
 * Describes a wormhole unit: entry and transported effect URIs with their lift and disappear
 * times, normal and working state indices, a gadget template id and an area shape. The inherited
 * text and id follow last.
 */
namespace Metadata
{
    using Unique.IO;

    public sealed class WormholeUnitTemplate : DisplayInfoTemplate, ILoadable
    {
        public URI entryGFX;
        public float entryGFXLiftTime;
        public float entryGFXDisappearTime;
        public URI transportedGFX;
        public float transportedGFXLiftTime;
        public float transportedGFXDisappearTime;
        public int normalStateIndex;
        public int workingStateIndex;
        public int gadgetTemplateID;
        public AreaShapeType shapeType;

        // Methods
        public WormholeUnitTemplate()
        {
            this.entryGFX = new URI();
            this.entryGFXLiftTime = 0.1f;
            this.entryGFXDisappearTime = 1f;
            this.transportedGFX = new URI();
            this.transportedGFXLiftTime = 0.1f;
            this.transportedGFXDisappearTime = 1f;
            this.workingStateIndex = 1;
        }

        public override void Load(IOctetsReader reader)
        {
            if (reader.ReadBoolean())
            {
                this.entryGFX = (URI)MetaFactory.Create(10767);
                this.entryGFX.Load(reader);
            }
            this.entryGFXLiftTime = reader.ReadSingle();
            this.entryGFXDisappearTime = reader.ReadSingle();
            if (reader.ReadBoolean())
            {
                this.transportedGFX = (URI)MetaFactory.Create(10767);
                this.transportedGFX.Load(reader);
            }
            this.transportedGFXLiftTime = reader.ReadSingle();
            this.transportedGFXDisappearTime = reader.ReadSingle();
            // Both state indices are read unconditionally, so the constructor's 0 and 1 only
            // matter for an instance that is never loaded.
            this.normalStateIndex = reader.ReadInt32();
            this.workingStateIndex = reader.ReadInt32();
            this.gadgetTemplateID = reader.ReadInt32();
            this.shapeType = (AreaShapeType)reader.ReadUInt16();
            this.text = reader.ReadString();
            this.id = reader.ReadInt32();
        }

        public override ushort GetMetadataType()
        {
            return 10792;
        }
    }
}
