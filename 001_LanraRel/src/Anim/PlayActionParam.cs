/*
 * Timeline event parameters for playing one action or a queue of actions; each converts into its
 * Metadata counterpart by filling the base fields first and then its own.
 */
using System;
using UnityEngine;

namespace Anim
{
	[Serializable]
	public class PlayActionParam : TimelineEventParam
	{
		// 动作名称
		public string actionName;
		/// <summary>
		/// Defaults are normal speed, starting from the beginning, with a fade time of 0.4.
		/// </summary>
		public float speed = 1;
		public float startTime = 0.0f;
		public float fadeTime = 0.4f;
		// 播动作的时候是否播放action 本身动作中绑定的 特效
		public bool enableActionGfx = true;
		// 是否循环播放
		public bool loop;

		public override Metadata.TimelineEventParamMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.PlayActionParamMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}

		protected void CopyValueToMetadata (Metadata.PlayActionParamMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			metadata.actionName = actionName;
			metadata.speed = speed;
			metadata.startTime = startTime;
			metadata.fadeTime = fadeTime;
			metadata.enableActionGfx = enableActionGfx;
			metadata.loop = loop;
		}
	}

	[Serializable]
	public class PlayQueuedActionParam : TimelineEventParam
	{
		// 动作队列
		public PlayActionParam[] queue;
		public bool[] builtin;

		public override Metadata.TimelineEventParamMetadata ConvertToMetadata ()
		{
			var metadata = new Metadata.PlayQueuedActionParamMetadata ();
			CopyValueToMetadata (metadata);
			return metadata;
		}

		protected void CopyValueToMetadata (Metadata.PlayQueuedActionParamMetadata metadata)
		{
			base.CopyValueToMetadata (metadata);
			// Each queued action is converted through ConvertToMetadata and cast with as. builtin
			// is copied element by element into a new array, and its length is independent of the
			// length of queue.
			metadata.queue = new Metadata.PlayActionParamMetadata[queue.Length];
			for (var i = 0; i < metadata.queue.Length; ++i)
			{
				metadata.queue [i] = queue [i].ConvertToMetadata () as Metadata.PlayActionParamMetadata;
			}
			metadata.builtin = new bool[builtin.Length];
			for (var i = 0; i < metadata.builtin.Length; ++i)
			{
				metadata.builtin [i] = builtin [i];
			}
		}
	}
}
