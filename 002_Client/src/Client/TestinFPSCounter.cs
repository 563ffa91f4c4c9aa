/*
 * Counts frames in a coroutine that yields null after each pass. Once at least _fpsMeasuringDelta
 * seconds have passed since _lastTime, it logs frames divided by elapsed seconds under the FPS
 * tag, then resets the count and the window start. The start method sets _lastTime before
 * launching the coroutine, so the first window is not measured from time zero.
 */
using System.Collections;
using Unique;
using Lua;
using UnityEngine;

namespace Client
{
    public class TestinFPSCounter
    {
        //FPS 计算
        private int _frameCount = 0;
        private float _FPS = 0.0f;
        private float _lastTime;
        private float _timePassed;
        private float _fpsMeasuringDelta;

        public TestinFPSCounter()
        {
            _fpsMeasuringDelta = 30.0f;
        }

        public void Init()
        {
        }

        private void _StartCoroutinePrintFPS()
        {
            _lastTime = Time.time;
            CoroutineManager.StartCoroutine(_CoroutinePrintFPS());
        }

        private IEnumerator _CoroutinePrintFPS()
        {
            while (true)
            {
                _frameCount++;
                _timePassed = Time.time - _lastTime;

                if (_timePassed >= _fpsMeasuringDelta)
                {
                    // Example: 1800 frames over 30.1 seconds gives 59.80.
                    _FPS = _frameCount / _timePassed;
                    _PrintFPS();
                    _frameCount = 0;
                    _lastTime = Time.time;
                }

                yield return null;
            }
        }

        private void _PrintFPS()
        {
            TestinUtil.AndroidLogInfoWithTag(TestinID.FPS, TestinID.FPS, _FPS.ToString("f2"));
        }
    }
}
