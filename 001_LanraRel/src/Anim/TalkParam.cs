/*
 * Four timeline event parameters, for dialogue text, model change, sound and movement status, that
 * differ only in their fields. Each ConvertToMetadata creates the matching metadata type and fills
 * it through its own CopyValueToMetadata, which calls the base version first.
 */
using System;
namespace Anim
{
	[Serializable]
	public class TalkParam : TimelineEventParam
	{
		// 对白的内容
		public string talk;
		public override Metadata.TimelineEventParamMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.TalkParamMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}

		protected void CopyValueToMetadata (Metadata.TalkParamMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			// Relies on the TalkParamMetadata constructor having created its talk object; if talk
			// is null, this line throws NullReferenceException.
			metadata.talk.text = talk;
		}
	}

	[Serializable]
	public class ChangeModelParam : TimelineEventParam
	{
		public int changeModelTarget;
		public override Metadata.TimelineEventParamMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.ChangeModelParamMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}

		protected void CopyValueToMetadata (Metadata.ChangeModelParamMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			metadata.changeModelTarget = changeModelTarget;
		}
	}

	[Serializable]
	public class PlaySoundParam : TimelineEventParam
	{
		// 声音的ID或路径
		public int   id;
		public string sound;
		public override Metadata.TimelineEventParamMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.PlaySoundParamMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}

		protected void CopyValueToMetadata (Metadata.PlaySoundParamMetadata metadata)
		{
			// Both the numeric id and the sound string are copied, whichever of them is set.
			base.CopyValueToMetadata (metadata);
			metadata.id = id;
			metadata.sound = sound;
		}
	}

	[Serializable]
	public class ChangeMoveStatusParam : TimelineEventParam
	{
		public bool ground;
		public bool autotoward;
		public override Metadata.TimelineEventParamMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.ChangeMoveStatusParamMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}

		/// <summary>
		/// These methods hide the base CopyValueToMetadata rather than override it, so each one is
		/// chosen by the static type of the metadata passed in.
		/// </summary>
		protected void CopyValueToMetadata (Metadata.ChangeMoveStatusParamMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			metadata.ground = ground;
			metadata.autotoward = autotoward;

		}
	}
}
