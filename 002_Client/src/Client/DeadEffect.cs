/*
 * A single shared instance creates a CameraPusher and a TimeScaler when it is constructed, but its
 * Play, Tick and Stop bodies are empty, so neither helper is driven.
 */
namespace Client
{
    using UnityEngine;

    public class DeadEffect
    {
        public static DeadEffect Instance = new DeadEffect();

        private CameraPusher _cameraEffect;

        private TimeScaler _timeEffect;

        private DeadEffect()
        {
            this._cameraEffect = new CameraPusher();
            this._timeEffect = new TimeScaler();
        }

        public void Play(bool forward, float actionTime)
        {
        }

        public void Tick(float deltaTime)
        {
        }

        public void Stop()
        {
        }
    }
}
