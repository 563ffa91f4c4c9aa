/*
 * One-shot action that posts the BossAppeared stage audio event with the descriptor's appear flag,
 * then completes immediately.
 */
using Client;
using Metadata;

namespace Unique
{
    public class SwitchAudio2BossState : ActionBase<SwitchAudio2BossStateDescriptor>
    {
        public SwitchAudio2BossState()
        {
        }

        protected override void         _OnStart ()
        {
            GameAudioController.Instance.PostStageAudioEvent (GameAudioController.GameAudioEvent.BossAppeared, _descriptor.appear);
            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}
