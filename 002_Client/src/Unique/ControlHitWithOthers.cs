/*
 * One-shot action that copies the descriptor's hitWithOthers flag onto its owner and completes at
 * once.
 */
using Metadata;

namespace Unique
{
    public class ControlHitWithOthers : ActionBase<ControlHitWithOthersDescriptor>
    {
        public ControlHitWithOthers()
        {
        }

        protected override void         _OnStart ()
        {
            _owner.HitWithOthers            = _descriptor.hitWithOthers;
            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}
