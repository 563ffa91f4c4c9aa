/*
 * Picks one candidate at random with weights that scale with the square root of its
 * current-to-maximum health ratio. Units without a client character weigh 0, and the returned
 * index is bounds-checked.
 */
using System;
using Unique;
using UnityEngine;

namespace Client.StageUnits
{
	internal class HpWeightedInSamePriorited : SamePrioritiedSelector
	{
		private Func<ITransformObject, float> _weightComputer;

		public HpWeightedInSamePriorited(BattleStageUnit owner, Metadata.SelectTargetData desc)
			: base(owner, desc)
		{
			_weightComputer = delegate(ITransformObject transform)
			{
				BattleStageUnit battleStageUnit = transform as BattleStageUnit;
				if (battleStageUnit == null || battleStageUnit.ClientCharacter == null)
				{
					return 0f;
				}
				RangeAttributeVariable healthPoint = battleStageUnit.ClientCharacter.GetCharacterData().HealthPoint;
				// This equals sqrt(Value / Max). Max 100 and Value 25 give 1 / sqrt(4) = 0.5,
				// while full health gives 1.
				return 1f / Mathf.Sqrt(healthPoint.Max / healthPoint.Value);
			};
		}

		public override ITransformObject Select(System.Collections.Generic.List<ITransformObject> candidates, object caller)
		{
			// The owner, not the caller, is passed as the last argument here.
			int index = RandomUtility.Random(candidates, _weightComputer, _owner);
			if (index >= 0 && index < candidates.Count)
			{
				return candidates[index];
			}
			return null;
		}
	}
}
