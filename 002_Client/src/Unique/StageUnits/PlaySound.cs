/*
 * One-shot action that plays the descriptor's named sound as a 2D sound and completes at once.
 */
using Metadata;
using Unique.Audio;

namespace Unique.StageUnits
{
    public class PlaySound : ActionBase<PlaySoundDescriptor>
    {
        public PlaySound()
        {
        }

        protected override void         _OnStart ()
        {
            AudioEngine.Play2DSound (_descriptor.audioName);
            _Complete ();
        }

        protected override void         _PrepareRecycle ()
        {
        }
    }
}
