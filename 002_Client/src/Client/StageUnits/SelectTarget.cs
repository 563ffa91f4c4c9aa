/*
 * An action that sets the context's target object on start and then completes. The target is
 * either fixed by the descriptor or chosen by a selector from the perception context's search
 * result.
 */
using Unique;
using Unique.StageUnits;

namespace Client.StageUnits
{
	public class SelectTarget : ActionBase<Metadata.SelectTargetDescriptor>
	{
		private ITargetSelector _targetSelector;

		protected override void _OnStart()
		{
			if (_descriptor.useContext)
			{
				_targetSelector = SimpleTargetsSelector.Create(_owner as BattleStageUnit, _descriptor.data);
				SelectResult result;
				if (_context.PreceptionContext.SearchResult != null && _targetSelector.Select(out result, _context.PreceptionContext.SearchResult, this))
				{
					Metadata.ObjectData objectData = (result.mainTarget as StageUnit).ObjectData;
					_context.SetTargetObject(objectData.objectType, objectData.id);
				}
				else
				{
					// A missing search result or a failed selection clears the target. This path
					// still completes, but it calls _Complete before base._OnStart, the reverse of
					// the success path.
					_context.ClearTargetObject();
					_Complete();
					base._OnStart();
					return;
				}
			}
			else
			{
				_context.SetTargetObject(_descriptor.target.objectType, _descriptor.target.id);
			}
			base._OnStart();
			_Complete();
		}

		protected override void _PrepareRecycle()
		{
			ExtendedIDisposable.DisposeEx(_targetSelector);
			_targetSelector = null;
		}
	}
}
