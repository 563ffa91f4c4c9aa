/*
 * Passes when the descriptor's targets are inside or outside an area, with any or all of them as
 * the descriptor says. The area shape is resolved on first use and cached until recycle. It is
 * first taken from the current stage template's area metadata by object id. Failing that, it comes
 * from the live stage unit's AreaUnitDescriptor.
 */
using System;
using Client.StageUnits;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
	public class ConditionOnArea : Condition<OnAreaDescriptor>
    {
		#region implements of Condition
		protected override void _OnBuildCompleted()
		{
		}

		protected override bool _CalculateImpl()
		{
			if( null == _area )
			{
				Metadata.AreaUnitMetadata meta = StageManager.Instance.CurrentStage.template.GetStageUnitMetadata( Metadata.StageUnitMetadataType.AreaUnit, _descriptor.areaObject.id ) as Metadata.AreaUnitMetadata;
				if( null != meta )
				{
					_area = meta.CreateShape();
				}

				if( null == _area )
				{
					// This error is logged on every check that has no cached shape, before the
					// live unit is tried.
					global::Console.Error.WriteLine( "can't find area meta data with this object data: " + _descriptor.areaObject.GetDebugString() );
				}
			}

			if( null == _area )
			{
				StageUnit unit = StageUnitManager.Instance.GetStageUnit( _descriptor.areaObject );
				if( null != unit )
				{
					_area = ( unit.Descriptor as AreaUnitDescriptor ).shape;
				}
			}

			// With no shape from either source, the result is false whatever completeWhenError
			// says; CheckEnough then compares it with expectResult.
			return null != _area && Client.StageUnits.AIHelper.CheckAreaCondition( _descriptor.any_or_all, _descriptor.in_or_out, _area, _descriptor.targets, _state._fsm );
		}
		#endregion

		public override void OnPreRecycle()
		{
			_area = null;
			base.OnPreRecycle();
		}

		private MathUtility.IShape _area;
	}
}
