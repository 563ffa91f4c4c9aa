/*
 * Base for the hero, monster and NPC events. It adds evt and a copy that fills the shared fields
 * and casts evt to Anim.AnimCharacterEventType.
 */
namespace Metadata
{
    using Unique.IO;
    
    /// <summary>
    /// 角色事件
    /// </summary>
    public abstract partial class TimelineCharacterEventMetadata:TimelineEventMetadataMetadata
    {
        /// <summary>
        /// 事件类型
        /// </summary>
        public int evt;

        protected TimelineCharacterEventMetadata()
        {
        }

        public void CopyValueToAnimData(Anim.TimelineCharacterEvent animData)
        {
            (this as TimelineEventMetadataMetadata).CopyValueToAnimData(animData);
            animData.evt = (Anim.AnimCharacterEventType)evt;
        }
    }
}
