/*
 * Serializable timeline events for several resource kinds, each carrying its own event enum and
 * converting itself to a matching metadata object for storage. ConvertToMetadata creates the
 * metadata type paired with the class and fills it through CopyValueToMetadata. That method copies
 * the shared fields by calling the base version first, then stores the enum as an int. StatusKey
 * groups enum values by dropping their low four bits, so several events can share one key.
 */
using System;
using Metadata;

namespace Anim
{
    [Serializable]
    public class TimelineExternalResourceEvent : TimelineEventMetadata
    {
        /// <summary>
        /// Public constants for callers to compare against; nothing in this class reads them.
        /// </summary>
        public const int StatusKeyVisibility    = 1281;
        public const int StatusKeyShadow        = 1285;

        /// <summary>
        /// Starts as the None member of its enum until assigned.
        /// </summary>
        public AnimExternalResourceEventType evt = AnimExternalResourceEventType.ExternalResourceEventNone;

        /// <summary>
        /// Shifts the enum value right by four, so values 0x50 through 0x5F all yield 5 and the low
        /// four bits are ignored.
        /// </summary>
        public override int StatusKey()
        {
            return ((int)this.evt >> 4);
        }
        
        /// <summary>
        /// The returned object is the specific external-resource metadata type, typed as the common
        /// base so callers can handle every event kind alike.
        /// </summary>
        public override TimelineEventMetadataMetadata ConvertToMetadata()
        {
            TimelineExternalResourceEventMetadata metadata = new TimelineExternalResourceEventMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        /// <summary>
        /// The base copy runs first so the shared event fields are filled before the enum is
        /// written as its underlying int.
        /// </summary>
        protected void CopyValueToMetadata(TimelineExternalResourceEventMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.evt = (int)this.evt;
        }
    }

    [Serializable]
    public class TimelineGadgetEvent : TimelineEventMetadata
    {
        public const int StatusKeyChangeStatus = 1793;
        public const int StatusKeyVisibility   = 1794;

        public AnimGadgetEventType evt = AnimGadgetEventType.GadgetEventChangeNone;

        /// <summary>
        /// Same grouping as the other event classes: an enum value of 0x23 gives key 2.
        /// </summary>
        public override int StatusKey()
        {
            return ((int)this.evt >> 4);
        }

        public override TimelineEventMetadataMetadata ConvertToMetadata()
        {
            TimelineGadgetEventMetadata metadata = new TimelineGadgetEventMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        /// <summary>
        /// Shared fields first, then the gadget enum as an int.
        /// </summary>
        protected void CopyValueToMetadata(TimelineGadgetEventMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.evt = (int)this.evt;
        }
    }

    [Serializable]
    public class TimelineGlobalControlEvent : TimelineEventMetadata
    {
        public const int StatusKeySwitchScene  = 2817;

        public AnimGlobalControlEventType evt = AnimGlobalControlEventType.GlobalControlEventNone;

        /// <summary>
        /// Drops the low four bits of the global-control enum value.
        /// </summary>
        public override int StatusKey()
        {
            return ((int)this.evt >> 4);
        }

        public override TimelineEventMetadataMetadata ConvertToMetadata()
        {
            TimelineGlobalControlEventMetadata metadata = new TimelineGlobalControlEventMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        protected void CopyValueToMetadata(TimelineGlobalControlEventMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.evt = (int)this.evt;
        }
    }

    /// <summary>
    /// Unlike the external-resource, gadget, global-control and UI events, this class declares no
    /// constants.
    /// </summary>
    [Serializable]
    public class TimelinePlayControlEvent : TimelineEventMetadata 
    {
        public AnimPlayControlEventType evt = AnimPlayControlEventType.PlayControlEventNone;

        /// <summary>
        /// Drops the low four bits of the play-control enum value.
        /// </summary>
        public override int StatusKey()
        {
            return ((int)this.evt >> 4);
        }
        
        public override TimelineEventMetadataMetadata ConvertToMetadata()
        {
            TimelinePlayControlEventMetadata metadata = new TimelinePlayControlEventMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }

        protected void CopyValueToMetadata(TimelinePlayControlEventMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.evt = (int)this.evt;
        }
    }

    [Serializable]
    public class TimelineStageEvent : TimelineEventMetadata 
    {
        public AnimStageEventType evt = AnimStageEventType.StageEventNone;

        /// <summary>
        /// Drops the low four bits of the stage enum value.
        /// </summary>
        public override int StatusKey()
        {
            return ((int)this.evt >> 4);
        }
        
        public override TimelineEventMetadataMetadata ConvertToMetadata()
        {
            TimelineStageEventMetadata metadata = new TimelineStageEventMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }
        
        protected void CopyValueToMetadata(TimelineStageEventMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.evt = (int)this.evt;
        }
    }

    [Serializable]
    public class TimelineUIEvent : TimelineEventMetadata 
    {
        public const int StatusKeyLetterBox        = 2308;

        public AnimUIEventType evt = AnimUIEventType.UIEventNone;

        /// <summary>
        /// Drops the low four bits of the UI enum value.
        /// </summary>
        public override int StatusKey()
        {
            return ((int)this.evt >> 4);
        }
        
        public override TimelineEventMetadataMetadata ConvertToMetadata()
        {
            TimelineUIEventMetadata metadata = new TimelineUIEventMetadata();
            CopyValueToMetadata(metadata);
            return metadata;
        }
        
        /// <summary>
        /// Shared fields first, then the UI enum as an int.
        /// </summary>
        protected void CopyValueToMetadata(TimelineUIEventMetadata metadata)
        {
            base.CopyValueToMetadata(metadata);
            metadata.evt = (int)this.evt;
        }
    }
}
