/*
 * Sound event keyframe, ordered by start time and equal only when event name and start time both
 * match.
 */
using UnityEngine;

namespace Unique
{
	// 声音特效 与 特效 播放一体
	public class SFXKeyFrame
	{
		public string EventName;
		// 声音特效 开始播放(创建)时间
		public float StartTime;
		
		public static int Compare(SFXKeyFrame x, SFXKeyFrame y)
		{
			if (x.StartTime < y.StartTime)		return -1;
			if (x.StartTime > y.StartTime)		return 1;
			return 0;
		}

		public virtual bool SameTo(SFXKeyFrame data)
		{
			if(EventName != data.EventName
			|| StartTime != data.StartTime)
			{
				return false;
			}

			return true;
		}
	}
}
