/*
 * Holds one named effect action: its timing, loop flag and five keyframe lists for particle
 * effects, sounds, radial blur, colour inversion and touch feedback. The constructor creates every
 * list empty, so callers can add frames and sort without null checks. SameTo compares field by
 * field. It sorts both actions' lists first, so frames entered in a different order still match.
 * Each keyframe type supplies the Compare used for sorting and the SameTo used for the pairwise
 * check.
 */
using System;
using System.Collections.Generic;

namespace Unique
{
	public class GFXActionData
	{
		public string Name;
		public string ActionName;
		public float EffectiveTime;
		public bool Loop;
		public List<GFXKeyFrame> GFXKeyFrames;
		public List<SFXKeyFrame> SFXKeyFrames;
		public List<RadialBlurKeyFrame> RadialBlurKeyFrames;
		public List<InvertColorKeyFrame> InvertColorKeyFrames;
		public List<TouchSenseKeyFrame> TouchSenseKeyFrames;

		public GFXActionData()
		{
			GFXKeyFrames = new List<GFXKeyFrame>();
			SFXKeyFrames = new List<SFXKeyFrame>();
			RadialBlurKeyFrames = new List<RadialBlurKeyFrame>();
			InvertColorKeyFrames = new List<InvertColorKeyFrame>();
			TouchSenseKeyFrames = new List<TouchSenseKeyFrame>();
		}

		/// <summary>
		/// Sorts each list in place with its type's Compare, so the stored order changes.
		/// </summary>
		public void SortKeyFrames()
		{
			GFXKeyFrames.Sort(GFXKeyFrame.Compare);
			SFXKeyFrames.Sort(SFXKeyFrame.Compare);
			RadialBlurKeyFrames.Sort(RadialBlurKeyFrame.Compare);
			InvertColorKeyFrames.Sort(InvertColorKeyFrame.Compare);
			TouchSenseKeyFrames.Sort(TouchSenseKeyFrame.Compare);
		}

		/// <summary>
		/// data must not be null. Both this action and data are sorted in place as a side effect.
		/// </summary>
		public virtual bool SameTo(GFXActionData data)
		{
			// Mismatched scalars or list counts return early, which also keeps the index loops
			// below in range for data's lists.
			if (Name != data.Name
			 || ActionName != data.ActionName
			 || EffectiveTime != data.EffectiveTime
			 || Loop != data.Loop
			 || GFXKeyFrames.Count != data.GFXKeyFrames.Count
			 || SFXKeyFrames.Count != data.SFXKeyFrames.Count
			 || RadialBlurKeyFrames.Count != data.RadialBlurKeyFrames.Count
			 || InvertColorKeyFrames.Count != data.InvertColorKeyFrames.Count
			 || TouchSenseKeyFrames.Count != data.TouchSenseKeyFrames.Count)
			{
				return false;
			}

			// sort keyframes
			SortKeyFrames();
			data.SortKeyFrames();

			// Example: GFX frames starting at 0.5 and 0.1 here, and at 0.1 and 0.5 in data, pair
			// up as equal after sorting.
			for (int i = 0, imax = GFXKeyFrames.Count; i < imax; i++)
			{
				if (!GFXKeyFrames[i].SameTo(data.GFXKeyFrames[i]))
				{
					return false;
				}
			}

			for (int i = 0, imax = SFXKeyFrames.Count; i < imax; i++)
			{
				if (!SFXKeyFrames[i].SameTo(data.SFXKeyFrames[i]))
				{
					return false;
				}
			}

			for (int i = 0, imax = RadialBlurKeyFrames.Count; i < imax; i++)
			{
				if (!RadialBlurKeyFrames[i].SameTo(data.RadialBlurKeyFrames[i]))
				{
					return false;
				}
			}

			for (int i = 0, imax = InvertColorKeyFrames.Count; i < imax; i++)
			{
				if (!InvertColorKeyFrames[i].SameTo(data.InvertColorKeyFrames[i]))
				{
					return false;
				}
			}

			for (int i = 0, imax = TouchSenseKeyFrames.Count; i < imax; i++)
			{
				if (!TouchSenseKeyFrames[i].SameTo(data.TouchSenseKeyFrames[i]))
				{
					return false;
				}
			}

			return true;
		}
	}
}
