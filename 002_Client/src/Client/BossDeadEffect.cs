/*
 * Slows game time when a boss dies and eases it back to normal through a TimeScaler, using one
 * shared instance marked wrappable for Lua. Play starts a ramp, Tick must run each frame to
 * advance it, and Stop returns time to full speed.
 */
namespace Client
{
    using UnityEngine;
    using Unique;
    using Lua;

	[Lua.Wrappable]
    public class BossDeadEffect
    {
		public static BossDeadEffect
            Instance = new BossDeadEffect();

        private TimeScaler _timeEffect;

        private BossDeadEffect()
        {
            this._timeEffect = new TimeScaler();
        }

        public void Play(bool forward, float actionTime)
        {
            if (forward)
            {
                this.Stop();
                // Forward play resets first, then ramps from 0.2 back to 1 over twice actionTime;
                // reverse play ramps from 0.6 over actionTime alone.
                this._timeEffect.ScaleTime(0.2f, 1f, actionTime * 2f);
            }
            else
            {
                this._timeEffect.ScaleTime(0.6f, 1f, actionTime);
            }
        }

        public void Tick(float deltaTime)
        {

            // Dividing by the current scale turns scaled frame time back into real time, so the
            // ramp's length is not stretched by the slow-down; e.g. 0.004 at scale 0.2 gives 0.02.
            float realDeltaTime = deltaTime / Time.timeScale;
            this._timeEffect.Tick(realDeltaTime);
        }

        public void Stop()
        {
            // Sets a zero-length ramp ending at 1 and ticks it at once rather than waiting for the
            // next frame.
            this._timeEffect.ScaleTime(0f, 1f, 0f);
            this._timeEffect.Tick(0f);
        }
    }
}
