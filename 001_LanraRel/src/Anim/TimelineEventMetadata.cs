/*
 * Defines an abstract timeline event placed at a time, with an optional parameter object.
 * Subclasses supply the status key and the metadata type, and call CopyValueToMetadata to write
 * the time and the converted parameter.
 */
using System;

namespace Anim
{
	[Serializable]
	[AnimTemplateInclude(typeof(TimelineHeroEvent))]
	[AnimTemplateInclude(typeof(TimelinePlayControlEvent))]
	[AnimTemplateInclude(typeof(TimelineUIEvent))]
	[AnimTemplateInclude(typeof(TimelineStageEvent))]
	[AnimTemplateInclude(typeof(TimelineGlobalControlEvent))]
	[AnimTemplateInclude(typeof(TimelineMonsterEvent))]
	[AnimTemplateInclude(typeof(TimelineNPCEvent))]
	[AnimTemplateInclude(typeof(TimelineCameraEvent))]
	[AnimTemplateInclude(typeof(TimelineExternalResourceEvent))]
	[AnimTemplateInclude(typeof(TimelineGadgetEvent))]
	public abstract class TimelineEventMetadata
	{
		public float time;
		public TimelineEventParam param;

		public abstract int StatusKey();

		public abstract Metadata.TimelineEventMetadataMetadata ConvertToMetadata ();

		public virtual string FormatTip()
		{ 
			return null;
		}

		public TimelineEventMetadata Clone()
		{
			// The member-wise copy would share param with the original, so it is replaced by the
			// parameter's own Clone, or by null.
			var copy = MemberwiseClone() as TimelineEventMetadata;
			copy.param = (param != null) ? param.Clone() : null;
			return copy;
		}

		protected void CopyValueToMetadata (Metadata.TimelineEventMetadataMetadata metadata)
		{
			metadata.time = this.time;
			if (param != null)
			{
				metadata.param = this.param.ConvertToMetadata ();
			}
			else
			{
				metadata.param = null;
			}
		}
	}
}
