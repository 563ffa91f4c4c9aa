/*
 * Stage unit metadata for a pallet object with an optional 3D collision shape, a template ID and a
 * scale. Load and Clone both handle these three on top of the common id, group, type, position and
 * orientation fields.
 */
using UnityEngine;

namespace Metadata
{
    /** 托盘物件元数据
     */
    public sealed class PalletUnitMetadata : StageUnitMetadata, ILoadable
    {
        public Shape3DMetadata  shape3d;					        // 碰撞模型
        public int 				palletUnitTemplateID;				// 托盘物件ModelID
        public Vector3 			scale;

        public PalletUnitMetadata ()
        {
            // Scale defaults to one, so a unit that is never loaded keeps its unscaled size.
            this.scale = Vector3.one;
        }


		public override StageUnitMetadata Clone ()
		{
			// The template ID, collision shape and scale are copied here on top of the base Clone.
			PalletUnitMetadata p = base.Clone() as PalletUnitMetadata;
			p.palletUnitTemplateID = this.palletUnitTemplateID;
			// The shape reference is shared with the source, not cloned, so both objects point at
			// one Shape3DMetadata.
			p.shape3d = this.shape3d;
			p.scale = this.scale;
			return p;
		}
		
		protected override StageUnitMetadata CreateInstance ()
		{
			return new PalletUnitMetadata ();
		}
		
		
        /** 获取托盘物件数据
         */
        public override Metadata.IDisplayInfoTemplate GetTemplate ()
        {
            return MetadataManager.Instance.GetTemplate<PalletTemplate> (this.palletUnitTemplateID);
        }

        /** 获取物体类型
         */
        public override int ToObjectType ()
        {
            return 11;  // ObjectType_11_PalletElement;
        }

		/// <summary>
		/// 获取模板ID
		/// </summary>
        public override int TemplateID { 
			get{return palletUnitTemplateID;}
		}
		
        public override void Load (Unique.IO.IOctetsReader reader)
        {
            // The optional shape is preceded by a boolean flag and then a UInt16 type passed to
            // MetaFactory; when the flag is false, shape3d keeps its current value.
            if (reader.ReadBoolean())
            {
                this.shape3d = (Shape3DMetadata)MetaFactory.Create(reader.ReadUInt16());
                this.shape3d.Load(reader);
            }

            // Template ID and scale come before the common fields; the order has to match the data
            // being read.
            this.palletUnitTemplateID = reader.ReadInt32();
            this.scale = reader.ReadVector3();

            this.id = reader.ReadInt32();
            this.group = reader.ReadInt32();
            this.type = (StageUnitMetadataType)reader.ReadUInt16();
            this.position = reader.ReadVector3();
            this.orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType ()
        {
            return (ushort)MetadataType.Section_PalletUnitMetadata;
        }
    }
}
