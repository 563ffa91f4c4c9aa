/*
 * Describes a gadget stage unit with a 3D scale, a template id, a starting state index and an
 * interaction radius, on top of the shared stage-unit fields. Load reads these four in order
 * before the shared fields. GetTemplate and TemplateID both work from gadgetTemplateID, and
 * GetTemplate resolves it to a GadgetTemplate.
 */
using Unique.IO;
using static Unique.MathUtility;
using UnityEngine;

namespace Metadata
{
    public sealed class GadgetMetadata : StageUnitMetadata, ILoadable
    {
        public Vector3 scale3;
        public int gadgetTemplateID;
        public int startStateIndex;
        public float interactRadius;

        public GadgetMetadata()
            : base()
        {
            // Defaults to unit scale until Load reads the stored value.
            scale3 = Vector3.one;
        }

        public override StageUnitMetadata Clone()
        {
            GadgetMetadata copy = base.Clone() as GadgetMetadata;

            copy.gadgetTemplateID = gadgetTemplateID;

            copy.interactRadius = interactRadius;

            return copy;
        }

        #region implement of StageUnit

        protected override StageUnitMetadata CreateInstance()
        {
            return new GadgetMetadata();
        }

        public override IDisplayInfoTemplate GetTemplate()
        {
            return MetadataManager.Instance.GetTemplate<GadgetTemplate>(gadgetTemplateID);
        }

        public override int ToObjectType()
        {
            return Unique.StageUnits.ObjectType.ObjectType_GadgetBirthPoint;
        }

        public override int TemplateID
        {
            get
            {
                return gadgetTemplateID;
            }
        }

        #endregion

        #region iloadable implementation

        public override void Load(IOctetsReader reader)
        {
            // The field order here is the stream layout. interactRadius is a float read between
            // the int state index and the shared id, so any change in order shifts every later
            // read.
            scale3 = reader.ReadVector3();
            gadgetTemplateID = reader.ReadInt32();
            startStateIndex = reader.ReadInt32();
            interactRadius = reader.ReadSingle();

            // For StageUnit
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10267;
        }
        #endregion
    }
}
