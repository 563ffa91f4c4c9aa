/*
 * Hero, monster and NPC timeline events share the character event base and differ only in the
 * metadata type they create. The base groups event codes by StatusKey, which drops the low 4 bits
 * of evt, and defines the keys for visibility, action, model change, shadow and weapon events.
 */
using System;

namespace Anim
{
	[Serializable]
	public class TimelineHeroEvent : TimelineCharacterEvent
	{
		public override Metadata.TimelineEventMetadataMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.TimelineHeroEventMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}
	}

	[Serializable]
	public class TimelineMonsterEvent : TimelineCharacterEvent
	{
		public override Metadata.TimelineEventMetadataMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.TimelineMonsterEventMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}
	}

	[Serializable]
	public class TimelineNPCEvent : TimelineCharacterEvent
	{
		public override Metadata.TimelineEventMetadataMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.TimelineNPCEventMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}
	}

	[Serializable]
	public abstract class TimelineCharacterEvent : TimelineEventMetadata
	{
		// 可见性事件ID
		// 选择该事件将实体的可见性再次切换
		public const int StatusKeyVisibility = 2 << 8 | 2 + 1;
		// 实体开始执行动作的序列ID（2）
		// 从该点到下一个事件，动作播放都有效
		public const int StatusKeyPlayAction = 2 << 8 | 2;
		// 字符实体的更改模型事件ID（5）
		public const int StatusKeyChangeModel = 2 << 8 | 5;
		//实体影子事件ID
		public const int StatusKeyShadow = 2 << 8 | 9;
		//实体武器事件ID
		public const int StatusKeyWeapon = 2 << 8 | 10;

		// 实体的事件
		public AnimCharacterEventType evt = AnimCharacterEventType.CharacterEventNone;

		public override int StatusKey()
		{
			return (int)evt >> 4;
		}

		protected void CopyValueToMetadata (Metadata.TimelineCharacterEventMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			metadata.evt = (int)evt;
		}
	}
}
