/*
 * Ramps Unity's global Time.timeScale linearly between two values over a duration, driven by Tick
 * calls that supply real frame time. ScaleTime sets the range and redefines the counter, and Tick
 * then interpolates until the counter is exceeded.
 */
namespace Client
{
    using Unique;
    using UnityEngine;

    public class TimeScaler
    {
        private float _scaleFrom;

        private float _scaleTo;

        private bool _working;

        private Counter _timer;

        public TimeScaler()
        {
            this._timer = new Counter(float.PositiveInfinity);
            this._scaleTo = 1f;
            this._working = false;
        }

        public void Tick(float realDeltaTime)
        {
            if (this._working)
            {
                if (!this._timer.IsExceed())
                {
                    // Interpolates by the counter's normalized progress, e.g. from 0.2 to 1 at 0.5
                    // gives 0.6; the scale is applied before this frame's time is added.
                    float scale = this._scaleFrom + ((this._scaleTo - this._scaleFrom) * this._timer.CurrentNormalized);
                    Time.timeScale = scale;
                    this._timer.Increase(realDeltaTime);
                }
                else
                {
                    // On completion it snaps to the target and stores that target as the new
                    // start.
                    Time.timeScale = this._scaleFrom = this._scaleTo;
                    this._working = false;
                }
            }
        }

        public void ScaleTime(float from, float to, float time)
        {
            // Both ends are clamped to 0..1, so no scale above normal speed can be set.
            this._scaleFrom = Mathf.Clamp01(from);
            this._scaleTo = Mathf.Clamp01(to);
            this._timer.Redefine(time);
            this._working = true;
        }
    }
}
