/*
 * Stage unit metadata for a rare monster point that records a stage ID. GetTemplate always asks
 * for RareMonsterPointTemplate 0, and TemplateID is always 0, so the template never depends on
 * loaded data.
 */
namespace Metadata
{
    /** 稀有怪物元数据
     */
    public sealed class RareMonsterMetadata : StageUnitMetadata, ILoadable
    {

        public int stageID;

        /** 构造函数
         */
        public RareMonsterMetadata ()
        {
        }

        protected override StageUnitMetadata CreateInstance ()
        {
            return new RareMonsterMetadata ();
        }


        /** 获取物体类型
         */
        public override int ToObjectType ()
        {
            return 66;
        }

        public override Metadata.IDisplayInfoTemplate GetTemplate ()
        {
            return MetadataManager.Instance.GetTemplate<RareMonsterPointTemplate> (0);
        }

		/// <summary>
		/// 获取模板ID
		/// </summary>
        public override int TemplateID { 
			get{return 0;}
		}
		
        public override void Load (Unique.IO.IOctetsReader reader)
        {
            // The stage ID is read before the common fields, and this order must match the data.
            stageID = reader.ReadInt32();

            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType ()
        {
            return (ushort)MetadataType.Section_RareMonsterMetadata;
        }
    }
}
