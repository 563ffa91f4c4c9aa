/*
 * Describes a monster event: Load reads evt, time and an optional parameter, and ConvertToAnimData
 * fills a new Anim.TimelineMonsterEvent through the inherited CopyValueToAnimData.
 */
namespace Metadata
{
    using System.IO;
    using Unique.IO;
    
    /// <summary>
    /// 怪物事件
    /// </summary>
    public sealed partial class TimelineMonsterEventMetadata:TimelineCharacterEventMetadata, global::Metadata.ILoadable
    {
        public TimelineMonsterEventMetadata()
        {
        }

        public override Anim.TimelineEventMetadata ConvertToAnimData()
        {
            var animData = new Anim.TimelineMonsterEvent();
            CopyValueToAnimData(animData);
            return animData;
        }

        public override void Load(IOctetsReader reader)
        {
            // evt comes first in the record, before time, even though it belongs to the character
            // base class.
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
            return 10721;
        }
    }
}
