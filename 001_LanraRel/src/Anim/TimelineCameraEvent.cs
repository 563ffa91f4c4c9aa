/*
 * Camera timeline event whose status key is its event code shifted right by 4, and which converts
 * into camera event metadata.
 */
using System;
namespace Anim
{
	[Serializable]
	public class TimelineCameraEvent : TimelineEventMetadata
	{
		// 摄像机触发点事件
		public AnimCameraEventType evt = AnimCameraEventType.CameraEventNone;

		/// <summary>
		/// Equals 1537; StatusKey returns it for an evt whose numeric value lies between 1537 * 16
		/// = 24592 and 24607.
		/// </summary>
		public const int StatusKeyVisibility = 6 << 8 | 1;

		public override int StatusKey()
		{
			return (int)evt >> 4;
		}

		public override Metadata.TimelineEventMetadataMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.TimelineCameraEventMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}

		protected void CopyValueToMetadata (Metadata.TimelineCameraEventMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			metadata.evt = (int)evt;
		}
	}
}
