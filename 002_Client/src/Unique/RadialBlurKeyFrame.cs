/*
 * Time-stamped radial blur setting whose centre is an offset from a base pose, interpolated
 * between frames and pushed to ScreenEffectManager.
 */
using UnityEngine;

namespace Unique
{
	public class RadialBlurKeyFrame
	{
		public float Time;
		public bool Enable;
		public Vector3 Center;
		public float Range;

		public RadialBlurKeyFrame()
		{
			Center = Vector3.zero;
		}

		public static int Compare(RadialBlurKeyFrame lhs, RadialBlurKeyFrame rhs)
		{
			if (lhs.Time < rhs.Time)		return -1;
			if (lhs.Time > rhs.Time)		return 1;
			return 0;
		}

		public virtual bool SameTo(RadialBlurKeyFrame data)
		{
			if(Time != data.Time
			|| Enable != data.Enable
			|| Center != data.Center
			|| Range != data.Range)
			{
				return false;
			}

			return true;
		}

		public static void Copy(RadialBlurKeyFrame lhs, RadialBlurKeyFrame rhs)
		{
			lhs.Time = rhs.Time;
			lhs.Enable = rhs.Enable;
			lhs.Center = rhs.Center;
			lhs.Range = rhs.Range;
		}

		public static void Lerp(RadialBlurKeyFrame result, RadialBlurKeyFrame lhs, RadialBlurKeyFrame rhs, float time)
		{
			float t = Mathf.Clamp01((time - lhs.Time) / (rhs.Time - lhs.Time));
			
			result.Time = time;
			// Enable comes from lhs, while centre and range blend by the clamped fraction t.
			result.Enable = lhs.Enable;
			result.Center = Vector3.Lerp(lhs.Center, rhs.Center, t);
			result.Range = Mathf.Lerp(lhs.Range, rhs.Range, t);
		}

		public void Apply(Vector3 basePosition, Quaternion baseRotation)
		{
			// Center is rotated into the base's frame and added to its position to get a world
			// point.
			Vector3 worldPos = basePosition + baseRotation * Center;
			if (Camera.main != null)
			{
				// Viewport coordinates run from 0 to 1; times two minus one maps them to -1 to 1,
				// so the screen centre (0.5, 0.5) becomes (0, 0).
				worldPos = Camera.main.WorldToViewportPoint(worldPos) * 2.0f - Vector3.one;
			}
			else
			{
				// Without a main camera the blur is centred on (0, 0).
				worldPos = Vector3.zero;
			}
			
			// radial blur
			ScreenEffectManager.Instance.EnableEffect("RadialBlur", this.Enable);
			ScreenEffectManager.Instance.SetEffectParam(
				"RadialBlur", "_Iter", 1.0f);
			ScreenEffectManager.Instance.SetEffectParam(
				"RadialBlur", "_Center", new Vector2(worldPos.x, worldPos.y));
			ScreenEffectManager.Instance.SetEffectParam(
				"RadialBlur", "_Range", this.Range);
		}
	}
}
