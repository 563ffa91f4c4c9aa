/*
 * One-shot action that switches the current stage's guide path at the descriptor's index on or
 * off, then completes immediately.
 */
using Metadata;
using Unique.Stages;

namespace Unique
{
    internal class SetGuidePathUseable : ActionBase<SetGuidePathUseableDescriptor>
    {
        public SetGuidePathUseable()
        {
        }

        protected override void         _OnStart ()
        {
            StageManager.Instance.CurrentStage.SetPathUseable (_descriptor.guidePathIndex, _descriptor.useable);
            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}
