/*
 * Sets whether the owning battle stage unit is hidden from AI and completes at once. On completion
 * it fires Event_MonsterTransformEnd on the manager owner's event source.
 */
using Unique;
using Metadata;

namespace Client.StageUnits
{
	public class Invisible : ActionBase<InvisibleDescriptor>
	{
		public Invisible()
		{
		}
		
		protected override void _OnStart()
		{
			var stageUnit = _owner as BattleStageUnit;
			stageUnit.InvisibleFromAI = _descriptor.invisibleFromAI;
			_Complete();
		}

		protected override void _OnCompleted()
		{
			_manager.owner.eventSource.FireEvent(StageUnitEvent.Event_MonsterTransformEnd);
		}

		protected override void _PrepareRecycle()
		{
		}
	}
}
