/*
 * Sets the owning gadget to the state held in the descriptor's forward field and completes at
 * once, so the action never ticks.
 */
using Metadata;

namespace Client.StageUnits
{
    public class GadgetChangeStateByDirection : Unique.ActionBase<GadgetChangeStateByDirectionDescriptor>
    {
        public GadgetChangeStateByDirection()
        {
        }

        protected override void _OnStart()
        {
            Gadget gadget = _owner as Gadget;

            gadget.ChangeState(_descriptor.forward);

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
