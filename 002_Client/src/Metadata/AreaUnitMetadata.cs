/*
 * Describes an area stage unit: an optional 2D shape and an optional 3D shape, a template id and a
 * scale, on top of the shared stage-unit fields. Load reads the stream in one fixed order, with
 * the area fields first and the shared fields last. CreateShape turns the loaded 3D shape into a
 * runtime shape, so it needs shape3d to have been set by Load or Clone. GetTemplate and TemplateID
 * both work from areaUnitTemplateID.
 */
using Unique.IO;
using static Unique.MathUtility;
using UnityEngine;

namespace Metadata
{
    public sealed class AreaUnitMetadata : StageUnitMetadata, ILoadable
    {
        public Shape2DMetadata shape;
        public Shape3DMetadata shape3d;
        public int areaUnitTemplateID;
        public Vector3 scale;

        public AreaUnitMetadata()
            : base()
        {
        }

        public override StageUnitMetadata Clone()
        {
            // The cast only gives a non-null copy when base.Clone returns an AreaUnitMetadata.
            // CreateInstance below is the override that creates one.
            AreaUnitMetadata copy = base.Clone() as AreaUnitMetadata;

            copy.shape3d = shape3d.Clone();
            copy.areaUnitTemplateID = areaUnitTemplateID;
            copy.scale = scale;

            return copy;
        }

        #region

        public override IDisplayInfoTemplate GetTemplate()
        {
            return MetadataManager.Instance.GetTemplate<AreaUnitTemplate>(areaUnitTemplateID);
        }

        protected override StageUnitMetadata CreateInstance()
        {
            return new AreaUnitMetadata();
        }

        public override int ToObjectType()
        {
            return Unique.StageUnits.ObjectType.ObjectType_Area;
        }

        public override int TemplateID
        {
            get
            {
                return areaUnitTemplateID;
            }
        }

        #endregion

        #region iloadable implementation

        public override void Load(IOctetsReader reader)
        {
            // Each shape starts with a presence flag and then a factory type id. When the flag is
            // false, nothing more is read for that shape and the field keeps its current value.
            if (reader.ReadBoolean())
            {
                shape = MetaFactory.Create(reader.ReadUInt16()) as Shape2DMetadata;
                shape.Load(reader);
            }

            if (reader.ReadBoolean())
            {
                shape3d = MetaFactory.Create(reader.ReadUInt16()) as Shape3DMetadata;
                shape3d.Load(reader);
            }

            // These reads must follow the serialized layout exactly. The shared stage-unit fields
            // always come after the area-specific ones.
            areaUnitTemplateID = reader.ReadInt32();
            scale = reader.ReadVector3();

            // For StageUnit
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType()
        {
            return 10047;
        }

        #endregion
		
		public IShape CreateShape()
		{
			return shape3d.CreateInstance();
	    }
    }
}
