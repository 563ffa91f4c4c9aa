/*
 * One-shot action that sets the owner's visibility from the descriptor. For the host player it
 * also resets the virtual joystick and stops its ticking while the player is hidden, then
 * completes.
 */
using Client.StageUnits;
using Metadata;

namespace Unique
{
    public class ControlVisible : ActionBase<ControlVisibleDescriptor>
    {
        public ControlVisible()
        {
        }

        protected override void         _OnStart ()
        {
            ControlVisibleDescriptor desc       = _descriptor;
            _owner.Visible                  = desc.visible;

            if (_owner as HostPlayerUnit != null)
            {
                VirtualJoystick.Reset ();
                VirtualJoystick.StopTick    = !_owner.Visible;
            }

            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}
