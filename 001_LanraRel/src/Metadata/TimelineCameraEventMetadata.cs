/*
 * Describes a camera event on a timeline. Load reads the event kind, the time and an optional
 * parameter object. ConvertToAnimData builds an Anim.TimelineCameraEvent carrying the shared time,
 * the converted param, and evt cast to Anim.AnimCameraEventType.
 */
namespace Metadata
{
    using System.IO;
    using Unique.IO;
    
    /// <summary>
    /// 相机事件
    /// </summary>
    public sealed partial class TimelineCameraEventMetadata:TimelineEventMetadataMetadata, global::Metadata.ILoadable
    {
        /// <summary>
        /// 事件类型
        /// </summary>
        public int evt;

        public TimelineCameraEventMetadata()
        {
        }

        public override Anim.TimelineEventMetadata ConvertToAnimData()
        {
            var animData = new Anim.TimelineCameraEvent();
            CopyValueToAnimData(animData);
            return animData;
        }

        /// <summary>
        /// The body's first call is cast to the base type so it reaches the shared copy of time and
        /// param rather than this overload, which would recurse.
        /// </summary>
        public void CopyValueToAnimData(Anim.TimelineCameraEvent animData)
        {
            (this as TimelineEventMetadataMetadata).CopyValueToAnimData(animData);
            animData.evt = (Anim.AnimCameraEventType)evt;
        }

        public override void Load(IOctetsReader reader)
        {
            // Layout: evt, time, then a presence flag; a type code and the parameter body follow
            // only when the flag is true.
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
            return 10716;
        }
    }
}
