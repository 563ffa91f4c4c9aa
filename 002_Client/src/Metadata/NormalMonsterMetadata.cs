/*
 * Stage unit metadata for a placed normal monster that refers to an NPC template by ID. Clone
 * copies that ID onto the object the base Clone returns. GetTemplate and TemplateID both resolve
 * through monsterTemplateID.
 */
namespace Metadata
{
    /** 普通怪物元数据
     */
    public sealed class NormalMonsterMetadata : StageUnitMetadata, ILoadable
    {

        public int monsterTemplateID;       // 怪物ModelID

        public NormalMonsterMetadata ()
        {
        }


		public override StageUnitMetadata Clone ()
		{
			NormalMonsterMetadata meta = base.Clone () as NormalMonsterMetadata;
			meta.monsterTemplateID = this.monsterTemplateID;
			return meta;
		}
		
		protected override StageUnitMetadata CreateInstance ()
		{
			return new NormalMonsterMetadata ();
		}
		
        /** 获取怪物数据
         */
        public override Metadata.IDisplayInfoTemplate GetTemplate ()
        {
            return MetadataManager.Instance.GetTemplate<NPCTemplate> (monsterTemplateID);
        }

        /** 获取物体类型
         */
        public override int ToObjectType ()
        {
            // Same object type value that RareMonsterMetadata returns.
            return 66;
        }

		/// <summary>
		/// 获取模板ID
		/// </summary>
        public override int TemplateID { 
			get{return monsterTemplateID;}
		}
		
        public override void Load (Unique.IO.IOctetsReader reader)
        {
            // The read order must match the serialized layout: template ID, id, group, type as
            // UInt16, position, orientation.
            monsterTemplateID = reader.ReadInt32();
            id = reader.ReadInt32();
            group = reader.ReadInt32();
            type = (StageUnitMetadataType)reader.ReadUInt16();
            position = reader.ReadVector3();
            orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType ()
        {
            return (ushort)MetadataType.Section_NormalMonsterMetadata;
        }
    }
}
