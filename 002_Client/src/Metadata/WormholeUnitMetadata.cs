/*
 * Metadata for a wormhole object and its weighted exits. WormholeUnitMetadata holds a delay,
 * optional 2D and 3D shapes, a list of exits, filters on object type, camp and target type, an
 * activation condition, an enable flag, a template ID and a scale. Load reads all of these in a
 * fixed order before the common stage-unit fields. Clone copies them onto the object the base
 * Clone returns, with the sharing rules noted there. Each WormholeExit reads its position,
 * orientation and weight in that order.
 */
using System.Collections.Generic;
using UnityEngine;
using Unique.IO;

namespace Metadata
{
    /** 虫洞出口类
     */
    public sealed class WormholeExit : ILoadable, IMetadata
    {
        public Vector3 position;    // 出口位置
        public Vector3 orientation; // 出口角度 
        public int weight;          // 权重
        public WormholeExit ()
        {

        }
		
		public void Load (IOctetsReader reader)
		{
			this.position = reader.ReadVector3();
            this.orientation = reader.ReadVector3();
            this.weight = reader.ReadInt32();
		}
		
		public ushort GetMetadataType ()
		{
			return (ushort)MetadataType.Section_WormholeExit;
		}
    }

    /** 虫洞物件元数据
     */
    public sealed class WormholeUnitMetadata : StageUnitMetadata, ILoadable
    {
        public float                delayTime;          // 延时
        public Shape2DMetadata      shape;              // 碰撞模型
        public Shape3DMetadata      shape3d;              // 碰撞模型
        public List<WormholeExit>   exits;              // 虫洞出口数组
        public List<int>            objectTypes;        // 传送物体的类型
        public int                  effectCampType;     // 传送物体的阵营 -1 不限
        public int                  effectTargetType;   // 传送物体的目标类型 -1 不限
        public Area_In_Or_Out       activeCondition;    // 生效条件
        public bool                 enable;             // 启用与否

        public int 					wormholeUnitTemplateID;	// 虫洞物件ModelID
        public Vector3 				scale;					// 缩放比

        /** 构造函数
         */
        public WormholeUnitMetadata ()
        {
            // These defaults hold until Load overwrites every one of them.
            this.delayTime = 0.3f;
            this.exits = new List<WormholeExit>();
            this.objectTypes = new List<int>();
            this.effectCampType = -1;
            this.effectTargetType = -1;
            this.enable = true;
        }

        /** 克隆附加数据
         */
		public override StageUnitMetadata Clone ()
		{
			// The 2D shape instance is shared with the source rather than cloned.
			WormholeUnitMetadata meta = base.Clone () as WormholeUnitMetadata;
			meta.delayTime = this.delayTime;
			meta.shape = this.shape;
			meta.effectCampType = this.effectCampType;
			meta.effectTargetType = this.effectTargetType;
			meta.scale = this.scale;
			meta.shape3d = this.shape3d != null ? this.shape3d.Clone() : null;
			// Exit objects are shared by reference; they are appended to whatever list the base
			// Clone result already holds.
			meta.exits.AddRange (this.exits);
			// Object types get a fresh list copy, so edits on either side stay separate.
			meta.objectTypes = new List<int>(this.objectTypes);
			meta.activeCondition = this.activeCondition;
			meta.enable = this.enable;
			meta.wormholeUnitTemplateID = this.wormholeUnitTemplateID;
			return meta;
		}


        /** 获取虫洞物件数据
         */
        public override Metadata.IDisplayInfoTemplate GetTemplate ()
        {
            return MetadataManager.Instance.GetTemplate<WormholeUnitTemplate> (this.wormholeUnitTemplateID);
        }

		protected override StageUnitMetadata CreateInstance ()
		{
			return new WormholeUnitMetadata ();
		}

		
        /** 获取物体类型
         */
        public override int ToObjectType ()
        {
            return 6;
        }

		/// <summary>
		/// 获取模板ID
		/// </summary>
        public override int TemplateID { 
			get{return wormholeUnitTemplateID;}
		}
		
        /// <summary>
        /// Each optional shape is preceded by a boolean flag and then a UInt16 type passed to
        /// MetaFactory; a false flag leaves that shape unchanged.
        /// </summary>
        public override void Load (IOctetsReader reader)
        {
            this.delayTime = reader.ReadSingle();

            if (reader.ReadBoolean())
            {
                this.shape = (Shape2DMetadata)MetaFactory.Create(reader.ReadUInt16());
                this.shape.Load(reader);
            }

            if (reader.ReadBoolean())
            {
                this.shape3d = (Shape3DMetadata)MetaFactory.Create(reader.ReadUInt16());
                this.shape3d.Load(reader);
            }

            int exitsCount = reader.ReadInt32();
            // The existing list is reused and cleared, or created with the read count as capacity
            // when null.
            if (null == this.exits)
            {
                this.exits = new List<WormholeExit>(exitsCount);
            }
            else
            {
                this.exits.Clear();
            }

            // A null placeholder is added before each flag is read, so absent exits stay null at
            // their index. For example, flags true, false, true give [exit, null, exit].
            for (int i = 0; i < exitsCount; ++i)
            {
                this.exits.Add(null);
                if (reader.ReadBoolean())
                {
                    this.exits[i] = (WormholeExit)MetaFactory.Create((ushort)MetadataType.Section_WormholeExit);
                    this.exits[i].Load(reader);
                }
            }

            int objectTypesCount = reader.ReadInt32();
            if (null == this.objectTypes)
            {
                this.objectTypes = new List<int>(objectTypesCount);
            }
            else
            {
                this.objectTypes.Clear();
            }

            // Each type is read into the slot added just before it, so the list ends with exactly
            // objectTypesCount entries.
            for (int i = 0; i < objectTypesCount; ++i)
            {
                this.objectTypes.Add(0);
                this.objectTypes[i] = reader.ReadInt32();
            }

            // The remaining fields are read in this fixed order, with the common stage-unit fields
            // last.
            this.effectCampType = reader.ReadInt32();
            this.effectTargetType = reader.ReadInt32();
            this.activeCondition = (Area_In_Or_Out)reader.ReadUInt16();
            this.enable = reader.ReadBoolean();
            this.wormholeUnitTemplateID = reader.ReadInt32();
            this.scale = reader.ReadVector3();
            this.id = reader.ReadInt32();
            this.group = reader.ReadInt32();
            this.type = (StageUnitMetadataType)reader.ReadUInt16();
            this.position = reader.ReadVector3();
            this.orientation = reader.ReadVector3();
        }

        public override ushort GetMetadataType ()
        {
            return (ushort)MetadataType.Section_WormholeUnitMetadata;
        }
    }
}
