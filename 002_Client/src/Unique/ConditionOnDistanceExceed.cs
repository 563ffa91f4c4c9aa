/*
 * Passes when the monster and target units are farther apart than the descriptor distance plus
 * both units' skill participant radii. It compares squared distances, so no square root is taken.
 * The two units are looked up through the state's finder and kept once found.
 */
using UnityEngine;
using Unique.Stages;
using Client.StageUnits;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
	public class ConditionOnDistanceExceed : Condition<OnDistanceExceedDescriptor>
    {
        #region implements of Condition
        protected override void _OnBuildCompleted()
        {
        }

        protected override bool _CalculateImpl()
		{
            if (_unit1 == null)
            {
                _unit1 = AIHelper.GetStageUnit(_state.Finder, _descriptor.monster);
            }

            if (_unit2 == null)
            {
                _unit2 = AIHelper.GetStageUnit(_state.Finder, _descriptor.target);
            }

			// The raw completeWhenError flag is returned here, not _ResultWhenError; CheckEnough
			// still compares it with expectResult.
			if( null == _unit1 || null == _unit2 )
			{
				// monster或target已死
				return _descriptor.completeWhenError;
			}


			StageUnit monster = _unit1;
			StageUnit target = _unit2;
			float distSqr = AIHelper.CalcDistanceSqr( monster, target );
            
            float partiRadius1 = AIHelper.GetSkillParticipantRadiusEx( monster );
            float partiRadius2 = AIHelper.GetSkillParticipantRadiusEx( target );

            // Example: distance 5 with radii 1 and 0.5 gives 6.5, squared 42.25; units 7 apart
            // give distSqr 49, which passes.
            float distance = _descriptor.distance + partiRadius1 + partiRadius2;
			return (distSqr > (distance * distance));
		}
        #endregion

        public override void OnPreRecycle()
        {
            _unit2 = null;
            _unit1 = null;
            base.OnPreRecycle();
        }

        private StageUnit _unit2;
        private StageUnit _unit1;
	}
}
