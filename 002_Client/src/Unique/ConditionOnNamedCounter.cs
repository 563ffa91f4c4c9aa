/*
 * Compares a named counter with the descriptor value, using greater, less or equal. The counter is
 * read from the state's stage unit perception context when localKey is set, and from the stage
 * manager otherwise.
 */
using System;
using Unique.Stages;
using Unique.StageUnits;
using Metadata;

namespace Unique
{
	public class ConditionOnNamedCounter : Condition<OnNamedCounterDescriptor>
    {
		protected override void _OnBuildCompleted()
		{
		}

		protected override bool _CalculateImpl()
		{
			int counter = 0;
			if (_descriptor.localKey)
			{
				// The local path needs _state.StageUnit to be set.
				counter = _state.StageUnit.PreceptionContext.GetNamedCounter(_descriptor.key);
			}
			else
			{
				counter = StageManager.Instance.GetNamedCounter(_descriptor.key);
			}

			switch( ( CompareNamedCounterOP )_descriptor.op )
			{
				case CompareNamedCounterOP.greater:
				{
					return ( counter > _descriptor.value );
				}
				case CompareNamedCounterOP.less:
				{
					return ( counter < _descriptor.value );
				}
				case CompareNamedCounterOP.equal:
				{
					return ( counter == _descriptor.value );
				}
				// Any other op value gives false after logging.
				default:
				    global::Console.Error.WriteLine("CompareNamedCounter失败:", _descriptor.key, _descriptor.op, _descriptor.localKey);
					return false;
			}
		}

		public override void OnPreRecycle()
		{
			base.OnPreRecycle();
		}
    }
}
