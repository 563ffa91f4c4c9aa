/*
 * Asks TouchSensePlayer to play the entry with the descriptor's touchSenseID and completes
 * immediately, so the action never ticks.
 */
using Metadata;


namespace Client.StageUnits
{
    public class TouchSenseAction : Unique.ActionBase<TouchSenseDescriptor>
    {
        public TouchSenseAction()
        {
        }

        protected override void _OnStart()
        {
            TouchSensePlayer.Play(_descriptor.touchSenseID);

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
