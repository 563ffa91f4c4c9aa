/*
 * Describes an encounter stage unit whose only data of its own is a template id. GetTemplate
 * resolves that id through MetadataManager as an EncounterUnitTemplate, and TemplateID exposes it.
 * Load reads the id first, then the shared stage-unit fields in the same order the other
 * stage-unit types here use.
 */
using Unique.IO;
using static Unique.MathUtility;
using UnityEngine;

namespace Metadata
{
    public sealed class EncounterUnitMetadata : StageUnitMetadata, ILoadable
    {
        public int encounterUnitTemplateID;

        public EncounterUnitMetadata()
            : base()
        {
        }

        #region

        public override IDisplayInfoTemplate GetTemplate()
        {
            return MetadataManager.Instance.GetTemplate<EncounterUnitTemplate>(encounterUnitTemplateID);
        }

        protected override StageUnitMetadata CreateInstance()
        {
            return new EncounterUnitMetadata();
        }

        public override int ToObjectType()
        {
            return Unique.StageUnits.ObjectType.Encounter;
        }

        public override int TemplateID
        {
            get
            {
                return encounterUnitTemplateID;
            }
        }

        #endregion

        #region iloadable implementation

        public override void Load(IOctetsReader reader)
        {
            // Must be read before the shared fields to match the stream layout.
            encounterUnitTemplateID = reader.ReadInt32();

            // For StageUnit
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10199;
        }
        #endregion
    }
}
