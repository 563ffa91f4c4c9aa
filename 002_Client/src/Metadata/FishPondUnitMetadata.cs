/*
 * Describes a fishing pond stage unit: a scale, a template id, an optional FishingSpot and a
 * weight, followed by the shared stage-unit fields. Load reads them in that exact order. It
 * creates the FishingSpot through MetaFactory with the same type id that
 * FishingSpot.GetMetadataType returns. GetTemplate resolves the template id to a
 * FishPondUnitTemplate.
 */
using Unique.IO;
using static Unique.MathUtility;
using UnityEngine;

namespace Metadata
{
    public sealed class FishPondUnitMetadata : StageUnitMetadata, ILoadable
    {
        public Vector3 scale;
        public int fishPondUnitTemplateID;
        public FishingSpot fishingSpot;
        public int weight;

        public FishPondUnitMetadata()
            : base()
        {
            // Defaults to unit scale until Load overwrites it.
            scale = Vector3.one;
        }

        /// <summary>
        /// The base fields are carried over, then scale, template id, fishingSpot and weight.
        /// </summary>
        public override StageUnitMetadata Clone()
        {
            FishPondUnitMetadata copy = base.Clone() as FishPondUnitMetadata;

            copy.scale = scale;
            copy.fishPondUnitTemplateID = fishPondUnitTemplateID;
            // FishingSpot is a class, so the clone and the original share the same spot object.
            copy.fishingSpot = fishingSpot;
            copy.weight = weight;

            return copy;
        }

        #region

        public override IDisplayInfoTemplate GetTemplate()
        {
            return MetadataManager.Instance.GetTemplate<FishPondUnitTemplate>(fishPondUnitTemplateID);
        }

        protected override StageUnitMetadata CreateInstance()
        {
            return new FishPondUnitMetadata();
        }

        public override int ToObjectType()
        {
            return Unique.StageUnits.ObjectType.ObjectType_FishingSpot;
        }

        public override int TemplateID
        {
            get
            {
                return fishPondUnitTemplateID;
            }
        }

        #endregion

        #region iloadable implementation

        public override void Load(IOctetsReader reader)
        {
            scale = reader.ReadVector3();
            fishPondUnitTemplateID = reader.ReadInt32();
            // A presence flag comes before the spot. When it is false, nothing is read for the
            // spot and fishingSpot keeps its current value, which is null on a fresh instance.
            if (reader.ReadBoolean())
            {
                fishingSpot = (FishingSpot)MetaFactory.Create(10251);
                fishingSpot.Load(reader);
            }
            // weight is read after the optional spot, so the spot's data must be fully consumed
            // before this read.
            weight = reader.ReadInt32();
            // For StageUnit
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10252;
        }

        #endregion
    }
}
