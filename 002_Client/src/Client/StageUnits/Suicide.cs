/*
 * Makes the owning battle unit call Suicide and then completes; completion fires the numeric event
 * 79 on the event source of the action manager's owner.
 */
using Metadata;

namespace Client.StageUnits
{
    public class Suicide : Unique.ActionBase<SuicideDescriptor>
    {
        public Suicide()
        {
        }

        protected override void _OnStart()
        {
            BattleStageUnit bsu = _owner as BattleStageUnit;
            bsu.Suicide();

            _Complete();
        }

        protected override void _OnCompleted()
        {
            _manager.owner.eventSource.FireEvent( 79);
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
