using System.Diagnostics;

namespace Unique
{
#if UNITY_EDITOR
    using UnityEngine;
#endif

    public static class ClientProfiler
    {
#if UNITY_EDITOR
        private static int _sampleDepth = 0;
#endif

        [Conditional("UNITY_EDITOR")]
        public static void BeginSample(string name)
        {
#if UNITY_EDITOR
            if (_sampleDepth < 100)
            {
                Profiler.BeginSample(name);
            }

            ++_sampleDepth;
#endif
        }

        [Conditional("UNITY_EDITOR")]
        public static void EndSample()
        {
#if UNITY_EDITOR
            --_sampleDepth;
            if (_sampleDepth >= 0 && _sampleDepth < 100)
            {
                Profiler.EndSample();
            }
#endif
        }
    }
}
