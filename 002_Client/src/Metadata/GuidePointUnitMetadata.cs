/*
 * Describes a guide point stage unit: a scale, an optional 3D shape, a target relative position, a
 * priority and a template id, followed by the shared stage-unit fields. Load reads them in exactly
 * that order and builds the shape through MetaFactory from a type id stored in the stream.
 * GetTemplate resolves the template id to a GuidePointUnitTemplate.
 */
using Unique.IO;
using static Unique.MathUtility;
using UnityEngine;

namespace Metadata
{
    public sealed class GuidePointUnitMetadata : StageUnitMetadata, ILoadable
    {
        public Vector3 scale;
        public Shape3DMetadata shape3d;
        public Vector3 targetRelativePosition;
        public int priority;
        public int guidePointUnitTemplateID;

        public GuidePointUnitMetadata()
            : base()
        {

        }

        /// <summary>
        /// Base fields are copied, followed by scale, shape3d, targetRelativePosition, priority and the template id.
        /// </summary>
        public override StageUnitMetadata Clone()
        {
            GuidePointUnitMetadata clone = base.Clone() as GuidePointUnitMetadata;
            clone.scale = scale;
            clone.shape3d = shape3d;
            clone.targetRelativePosition = targetRelativePosition;
            clone.priority = priority;
            clone.guidePointUnitTemplateID = guidePointUnitTemplateID;
            return clone;
        }

        #region

        public override IDisplayInfoTemplate GetTemplate()
        {
            return MetadataManager.Instance.GetTemplate<GuidePointUnitTemplate>(guidePointUnitTemplateID);
        }

        protected override StageUnitMetadata CreateInstance()
        {
            return new GuidePointUnitMetadata();
        }

        public override int ToObjectType()
        {
            return Unique.StageUnits.ObjectType.GuidePoint;
        }

        public override int TemplateID
        {
            get
            {
                return guidePointUnitTemplateID;
            }
        }

        #endregion

        #region iloadable implementation

        public override void Load(IOctetsReader reader)
        {
            scale = reader.ReadVector3();
            // A presence flag comes first, then the shape's factory type id, then its data. When
            // the flag is false, shape3d keeps its current value, which is null on a fresh
            // instance.
            if (reader.ReadBoolean())
            {
                shape3d = MetaFactory.Create(reader.ReadUInt16()) as Shape3DMetadata;
                shape3d.Load(reader);
            }
            // These reads follow the optional shape, so shape3d.Load must consume all of the
            // shape's data before them.
            targetRelativePosition = reader.ReadVector3();
            priority = reader.ReadInt32();
            guidePointUnitTemplateID = reader.ReadInt32();
            // For StageUnit
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10303;
        }

        #endregion
    }
}
