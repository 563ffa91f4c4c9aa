using System;
using Unique;

namespace Client.StageUnits
{
	internal class ObjectTypeWeightedInSamePrioritied : SamePrioritiedSelector
	{
		private Func<ITransformObject, float> _weightComputer;

		public override ITransformObject Select(System.Collections.Generic.List<ITransformObject> candidates, object caller)
		{
			// Any index outside the candidate list yields null instead of throwing.
			int num = RandomUtility.Random(candidates, _weightComputer, caller);
			if (num >= 0 && num < candidates.Count)
			{
				return candidates[num];
			}
			return null;
		}
	}
}
