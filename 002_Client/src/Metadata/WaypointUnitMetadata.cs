/*
 * Stage unit metadata for a path start-point object that refers to a WaypointUnitTemplate by ID.
 * Clone copies that ID, and Load reads it before the common fields.
 */
namespace Metadata
{
    /** 路径起点物件元数据
     */
    public sealed class WaypointUnitMetadata : StageUnitMetadata, ILoadable
    {
        public int 	waypointTemplateID;

        /** 构造函数
         */
        public WaypointUnitMetadata ()
        {
        }

		
		public override StageUnitMetadata Clone ()
		{
			WaypointUnitMetadata meta = base.Clone () as WaypointUnitMetadata;
			meta.waypointTemplateID = this.waypointTemplateID;
			return meta;
		}

		
        /** 获取起点物件数据
         */
        public override Metadata.IDisplayInfoTemplate GetTemplate ()
        {
            return MetadataManager.Instance.GetTemplate<WaypointUnitTemplate> (waypointTemplateID);
        }

		protected override StageUnitMetadata CreateInstance ()
		{
			return new WaypointUnitMetadata ();
		}
		
        /** 获取物体类型
         */
        public override int ToObjectType ()
        {
            // This value is returned for every waypoint, whatever was loaded.
            return 12;
        }

		/// <summary>
		/// 获取模板ID
		/// </summary>
        public override int TemplateID { 
			get{return waypointTemplateID;}
		}
		
        public override void Load (Unique.IO.IOctetsReader reader)
        {
            // The read order has to match the data: template ID, id, group, type as UInt16,
            // position, orientation.
            this.waypointTemplateID = reader.ReadInt32();
            this.id = reader.ReadInt32();
            this.group = reader.ReadInt32();
            this.type = (StageUnitMetadataType)reader.ReadUInt16();
            this.position = reader.ReadVector3();
            this.orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType ()
        {
            return (ushort)MetadataType.Section_WaypointUnitMetadata;
        }
    }
}
