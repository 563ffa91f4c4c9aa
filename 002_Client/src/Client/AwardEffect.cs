/*
 * A single shared instance exposes Play, Tick and Stop with empty bodies, so calling any of them
 * has no effect.
 */
namespace Client
{
    using UnityEngine;

    public class AwardEffect
    {
        public static AwardEffect Instance = new AwardEffect();

        private AwardEffect()
        {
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
