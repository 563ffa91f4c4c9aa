/*
 * Abstract parameter attached to timeline events. Subclasses convert to their own metadata type
 * and call the base CopyValueToMetadata first, which writes nothing.
 */
using System;

namespace Anim
{
	[Serializable]
	[AnimTemplateInclude(typeof(PlayQueuedActionParam))]
	[AnimTemplateInclude(typeof(PlayActionParam))]
	[AnimTemplateInclude(typeof(ShakeParam))]
	[AnimTemplateInclude(typeof(TalkParam))]
	[AnimTemplateInclude(typeof(PlaySoundParam))]
	[AnimTemplateInclude(typeof(ChangeMoveStatusParam))]
	[AnimTemplateInclude(typeof(AttachParam))]
	[AnimTemplateInclude(typeof(ChangeStateParam))]
	[AnimTemplateInclude(typeof(SwitchSceneParam))]
	[AnimTemplateInclude(typeof(GotoPlayParam))]
	[AnimTemplateInclude(typeof(SubtitleParam))]
	[AnimTemplateInclude(typeof(UIParam))]
	[AnimTemplateInclude(typeof(ResourceVisiblityParam))]
	[AnimTemplateInclude(typeof(ChangeModelParam))]
	public abstract class TimelineEventParam
	{

		public virtual TimelineEventParam Clone ()
		{
			// Makes a member-wise copy only: array fields such as PlayQueuedActionParam's queue
			// and builtin stay shared between original and clone unless a subclass overrides this.
			return MemberwiseClone () as TimelineEventParam;
		}

		public abstract Metadata.TimelineEventParamMetadata ConvertToMetadata ();

		protected void CopyValueToMetadata (Metadata.TimelineEventParamMetadata metadata)
		{
			
		}
	}
}
