/*
 * Passes when the targets are inside or outside a pallet's 3D shape that follows the pallet's
 * world position. _InitPallet resolves the pallet actor through the state's finder once, then
 * clones the shape from the stage template's pallet metadata. Each check moves that clone to the
 * pallet's current position and builds a shape instance to test.
 */
using System;
using UnityEngine;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
	public class ConditionOnPallet : Condition<OnPalletDescriptor>
    {
		protected override void _OnBuildCompleted()
		{
		}

		protected override bool _CalculateImpl()
		{
		    _InitPallet();
            // If the pallet is found but its metadata is missing, _pallet stays set, so
            // _InitPallet returns early and _palletShape stays null; every later check returns
            // false until recycle.
            if( _pallet == null || _palletShape == null )
			{
				return false;
			}

		    _palletShape.Modify(_pallet.GetPosition(Space.World));
		    return Client.StageUnits.AIHelper.CheckAreaCondition( _descriptor.anyOrAll,
														    _descriptor.inOrOut, _palletShape.CreateInstance(), 
														    _descriptor.targets, _state._fsm);
		}

        private void _InitPallet()
        {
            if( _pallet != null )
                return;

			_pallet = (_state.Finder.GetActor(_descriptor.palletObject) as TransformableStageUnit);
            if (_pallet != null)
            {
                Metadata.PalletUnitMetadata meta = StageManager.Instance.CurrentStage.template.GetStageUnitMetadata(Metadata.StageUnitMetadataType.PalletUnit, _pallet.ID) as Metadata.PalletUnitMetadata;
                if (meta == null)
                {
                    global::Console.Error.WriteLine(string.Format("pallet metadata not found: {0}", _pallet.ID));
                }
                else
                {
                    // Each condition gets its own copy, which Modify repositions on every check.
                    _palletShape = meta.shape3d.Clone();
                }
            }
        }

        public override void OnPreRecycle()
        {
            _pallet = null;
            _palletShape = null;
            base.OnPreRecycle();
        }

        private TransformableStageUnit _pallet;
        private Metadata.Shape3DMetadata _palletShape;
    }
}
