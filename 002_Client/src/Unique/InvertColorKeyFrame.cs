/*
 * Time-stamped setting for the screen colour-inversion effect that can be sorted, compared,
 * copied, interpolated and pushed to ScreenEffectManager.
 */
using UnityEngine;

namespace Unique
{
	public class InvertColorKeyFrame
	{
		public float Time;
		public bool Enable;
		public Color Grayscale;

		public InvertColorKeyFrame()
		{
			Grayscale = new Color(0.3f, 0.59f, 0.11f, 0.0f);
		}

		public static int Compare(InvertColorKeyFrame lhs, InvertColorKeyFrame rhs)
		{
			if (lhs.Time < rhs.Time)		return -1;
			if (lhs.Time > rhs.Time)		return 1;
			return 0;
		}

		public virtual bool SameTo(InvertColorKeyFrame data)
		{
			if(Time != data.Time
			|| Enable != data.Enable
			|| Grayscale != data.Grayscale)
			{
				return false;
			}

			return true;
		}
	
		/// <summary>
		/// Copies rhs into lhs.
		/// </summary>
		public static void Copy(InvertColorKeyFrame lhs, InvertColorKeyFrame rhs)
		{
			lhs.Time = rhs.Time;
			lhs.Enable = rhs.Enable;
			lhs.Grayscale = rhs.Grayscale;
		}

		public static void Lerp(InvertColorKeyFrame result, InvertColorKeyFrame lhs, InvertColorKeyFrame rhs, float time)
		{
			// Example: frames at times 1 and 3 with time 2 give t = 0.5; times outside that range
			// clamp to an end frame.
			float t = Mathf.Clamp01((time - lhs.Time) / (rhs.Time - lhs.Time));
			
			result.Time = time;
			// Enable is not blended; it is taken from the earlier frame.
			result.Enable = lhs.Enable;
			result.Grayscale = Color.Lerp(lhs.Grayscale, rhs.Grayscale, t);
		}

		public void Apply()
		{
			ScreenEffectManager.Instance.EnableEffect("InvertColor", this.Enable);
			ScreenEffectManager.Instance.SetEffectParam(
				"InvertColor", "_Grayscale", this.Grayscale);
		}
	}
}
