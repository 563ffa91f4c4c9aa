/*
 * Stops the cut-scene animation whose id the descriptor holds, through TLAnimRuntimeManager, and
 * completes in the same start call without ticking.
 */
using Client;
using Client.Animation;
using Client.Character;
using MDO = Metadata.ObjectData;

namespace Client.StageUnits
{
    public class StopCutSceneAnim : Unique.ActionBase<Metadata.StopCutSceneAnimDescriptor>
    {
        public StopCutSceneAnim()
        {
        }

        protected override void _OnStart()
        {
            TLAnimRuntimeManager.StopAnimation(_descriptor.id);

            _Complete();
        }

        protected override void _PrepareRecycle()
        {
        }
    }
}
