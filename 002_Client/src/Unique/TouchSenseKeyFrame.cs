/*
 * Keyframe that pairs an integer index with a start time; frames sort by start time and match only
 * when both fields are equal.
 */
using UnityEngine;

namespace Unique
{
	public class TouchSenseKeyFrame
	{
		public int Index;
		public float StartTime;

		public static int Compare(TouchSenseKeyFrame x, TouchSenseKeyFrame y)
		{
			if (x.StartTime < y.StartTime)		return -1;
			if (x.StartTime > y.StartTime)		return 1;
			return 0;
		}
	
		public virtual bool SameTo(TouchSenseKeyFrame data)
		{
			if(Index != data.Index
			|| StartTime != data.StartTime)
			{
				return false;
			}

			return true;
		}
	}
}
