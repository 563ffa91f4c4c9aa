/*
 * Holds one animation unit, one timeline each, made of identity fields, flags, an optional
 * property object and arrays of curves and events. Load reads the scalars in declaration order,
 * then the property, curves and events; each nested element is preceded by a presence flag and a
 * 16-bit type code handed to MetaFactory.Create. ConvertToAnimData copies the scalars onto a new
 * Anim.AnimUnit, casts type to Anim.AnimUnitType, and converts the property, curves and events
 * through their own ConvertToAnimData.
 */
namespace Metadata
{
    using System.IO;
    using Unique.IO;
    
    /// <summary>
    /// 单元
    /// 
    /// 每一个单元对应一个Timeline
    /// </summary>
    public sealed partial class AnimUnitMetadata:IMetadata, global::Metadata.ILoadable
    {
        /// <summary>
        /// 类型
        /// </summary>
        public int type;

        /// <summary>
        /// 编号
        /// </summary>
        public int id;

        /// <summary>
        /// 额外编号
        /// </summary>
        public int extra_id;

        /// <summary>
        /// 唯一键值
        /// </summary>
        public string guid;

        /// <summary>
        /// 唯一标示
        /// </summary>
        public string key;

        /// <summary>
        /// 游戏路径
        /// </summary>
        public string path;

        /// <summary>
        /// 是否输入模式
        /// </summary>
        public bool input;

        /// <summary>
        /// 移入开始单元
        /// </summary>
        public bool move_to_start;

        /// <summary>
        /// 场景中隐藏显示
        /// </summary>
        public bool hide_in_editor;

        /// <summary>
        /// 运行时不可用
        /// </summary>
        public bool disable_in_runtime;

        /// <summary>
        /// Read and copied as a plain int; no meaning is applied to it here.
        /// </summary>
        public int restoreTransformFlag;

        /// <summary>
        /// 属性
        /// </summary>
        public AnimUnitPropertyMetadata property;

        /// <summary>
        /// 曲线配置
        /// </summary>
        public AnimCurveMetadataMetadata[] curves;

        /// <summary>
        /// 事件配置
        /// </summary>
        public TimelineEventMetadataMetadata[] events;


        /// <summary>
        /// A null property, curves or events gives null on the runtime unit, and a non-null array
        /// gives a new array of the same length.
        /// </summary>
        public Anim.AnimUnit ConvertToAnimData()
        {
            Anim.AnimUnit animData = new Anim.AnimUnit();
            // An unchecked enum cast: an integer with no named member passes through as it is.
            animData.type = (Anim.AnimUnitType)type;
            animData.id = id;
            animData.extra_id = extra_id;
            animData.guid = guid;
            animData.key = key;
            animData.path = path;
            animData.input = input;
            animData.move_to_start = move_to_start;
            animData.hide_in_editor = hide_in_editor;
            animData.disable_in_runtime = disable_in_runtime;
            animData.restoreTransformFlag = restoreTransformFlag;
            if (property != null)
                animData.property = property.ConvertToAnimData();
            else
                animData.property = null;

            if (curves != null)
            {
                animData.curves = new Anim.AnimCurveMetadata[curves.Length];
                for (int i = 0; i < animData.curves.Length; ++i)
                    animData.curves[i] = curves[i].ConvertToAnimData();
            }
            else
                animData.curves = null;

            if (events != null)
            {
                animData.events = new Anim.TimelineEventMetadata[events.Length];
                for (int i = 0; i < animData.events.Length; ++i)
                    animData.events[i] = events[i].ConvertToAnimData();
            }
            else
                animData.events = null;

            return animData;
        }

        /// <summary>
        /// The order of reads is the stream layout; a writer must follow it, and each nested object
        /// must consume exactly its own bytes.
        /// </summary>
        public void Load(IOctetsReader reader)
        {
            type = reader.ReadInt32();
            id = reader.ReadInt32();
            extra_id = reader.ReadInt32();
            guid = reader.ReadString();
            key = reader.ReadString();
            path = reader.ReadString();
            input = reader.ReadBoolean();
            move_to_start = reader.ReadBoolean();
            hide_in_editor = reader.ReadBoolean();
            disable_in_runtime = reader.ReadBoolean();
            restoreTransformFlag = reader.ReadInt32();
            // A false flag leaves property unchanged, null on a fresh instance.
            if (reader.ReadBoolean())
            {
                property = MetaFactory.Create(reader.ReadUInt16()) as AnimUnitPropertyMetadata;
                property.Load(reader);
            }
            // Each present element carries its own type code, unlike the units of
            // AnimTemplateMetadata, so one events array can hold different subclasses such as
            // TimelineCameraEventMetadata and TimelineUIEventMetadata.
            curves = new AnimCurveMetadataMetadata[reader.ReadInt32()];
            for (int i = 0; i < curves.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    curves[i] = MetaFactory.Create(reader.ReadUInt16()) as AnimCurveMetadataMetadata;
                    curves[i].Load(reader);
                }
            }
            events = new TimelineEventMetadataMetadata[reader.ReadInt32()];
            for (int i = 0; i < events.Length; ++i)
            {
                if (reader.ReadBoolean())
                {
                    events[i] = MetaFactory.Create(reader.ReadUInt16()) as TimelineEventMetadataMetadata;
                    events[i].Load(reader);
                }
            }
        }

        /// <summary>
        /// This matches the fixed code that AnimTemplateMetadata.Load passes to MetaFactory.Create
        /// for its units.
        /// </summary>
        public ushort GetMetadataType()
        {
            return 10040;
        }
    }
}
