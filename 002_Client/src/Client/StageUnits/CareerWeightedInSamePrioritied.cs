/*
 * Picks one candidate at random, weighting players by the descriptor's career weights. The weight
 * delegate is built once in the constructor and passed, with the candidate list and the caller, to
 * RandomUtility.Random, whose returned index is bounds-checked before use.
 */
using System;
using Unique;

namespace Client.StageUnits
{
	internal class CareerWeightedInSamePrioritied : SamePrioritiedSelector
	{
		private Func<ITransformObject, float> _weightComputer;

		/// <summary>
		/// A player weighs the descriptor's careerWeight at its career's bit (Emberblade 0,
		/// Kitsune 1, ...); anything else, or a career past the array, weighs 0.
		/// </summary>
		public CareerWeightedInSamePrioritied(BattleStageUnit owner, Metadata.SelectTargetData desc)
			: base(owner, desc)
		{
			_weightComputer = delegate(ITransformObject transform)
			{
				BattleStageUnit unit = transform as BattleStageUnit;
				Client.Character.Player player = unit == null ? null : unit.ClientCharacter as Client.Character.Player;
				if (player == null || player.Career == CareerType.None)
				{
					return 0f;
				}
				// The loop counts right shifts until the career value is 1 or less. For example,
				// career 4 goes 4 to 2 (index 1), then 2 to 1 (index 2), so it reads
				// careerWeight[2].
				int index = 0;
				for (int career = (int)player.Career; career > 1; career >>= 1)
				{
					++index;
				}
				return index < _desc.careerWeight.Length ? _desc.careerWeight[index] : 0f;
			};
		}

		public override ITransformObject Select(System.Collections.Generic.List<ITransformObject> candidates, object caller)
		{
			int index = RandomUtility.Random(candidates, _weightComputer, caller);
			// A negative or out-of-range index yields null instead of throwing.
			if (index >= 0 && index < candidates.Count)
			{
				return candidates[index];
			}
			return null;
		}
	}
}
