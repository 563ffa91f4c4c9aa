/*
 * Describes a play control event on a timeline. Load reads evt, time and an optional parameter.
 * ConvertToAnimData builds an Anim.TimelinePlayControlEvent holding the shared fields and evt cast
 * to Anim.AnimPlayControlEventType.
 */
namespace Metadata
{
    using System.IO;
    using Unique.IO;
    
    /// <summary>
    /// 播放控制片段事件
    /// </summary>
    public sealed partial class TimelinePlayControlEventMetadata:TimelineEventMetadataMetadata, global::Metadata.ILoadable
    {
        /// <summary>
        /// 事件类型
        /// </summary>
        public int evt;

        public TimelinePlayControlEventMetadata()
        {
        }

        public override Anim.TimelineEventMetadata ConvertToAnimData()
        {
            var animData = new Anim.TimelinePlayControlEvent();
            CopyValueToAnimData(animData);
            return animData;
        }

        /// <summary>
        /// Casting to the base type makes the first call reach the shared copy of time and param
        /// instead of this overload; evt is set afterwards.
        /// </summary>
        public void CopyValueToAnimData(Anim.TimelinePlayControlEvent animData)
        {
            (this as TimelineEventMetadataMetadata).CopyValueToAnimData(animData);
            animData.evt = (Anim.AnimPlayControlEventType)evt;
        }

        public override void Load(IOctetsReader reader)
        {
            // evt and time are read unconditionally; only the parameter is optional.
            evt = reader.ReadInt32();
            time = reader.ReadSingle();
            if (reader.ReadBoolean())
            {
                param = MetaFactory.Create(reader.ReadUInt16()) as TimelineEventParamMetadata;
                param.Load(reader);
            }
        }

        public override ushort GetMetadataType()
        {
            return 10723;
        }
    }
}
