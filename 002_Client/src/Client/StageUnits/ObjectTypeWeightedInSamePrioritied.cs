/*
 * Picks one candidate at random, weighting each by the descriptor's priority for the filtered
 * object type that AIHelper assigns to it. The weight delegate is built once and passed with the
 * caller to RandomUtility.Random.
 */
using System;
using Unique;

namespace Client.StageUnits
{
	internal class ObjectTypeWeightedInSamePrioritied : SamePrioritiedSelector
	{
		private Func<ITransformObject, float> _weightComputer;

		/// <summary>
		/// A candidate weighs the descriptor's priority for its kind (monster, chest, player, ...).
		/// </summary>
		public ObjectTypeWeightedInSamePrioritied(BattleStageUnit owner, Metadata.SelectTargetData desc)
			: base(owner, desc)
		{
			_weightComputer = delegate(ITransformObject transform)
			{
				Metadata.TargetObjectFilteredType type = AIHelper.GetTargetObjectFilteredType(transform);
				// Count marks a candidate with no matching type, so it weighs 0 and priorities is
				// never read with it.
				return type == Metadata.TargetObjectFilteredType.Count ? 0f : _desc.priorities.Get(type);
			};
		}

		public override ITransformObject Select(System.Collections.Generic.List<ITransformObject> candidates, object caller)
		{
			int index = RandomUtility.Random(candidates, _weightComputer, caller);
			if (index >= 0 && index < candidates.Count)
			{
				return candidates[index];
			}
			return null;
		}
	}
}
