using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Unique.GameMemProfiler
{
    /// <summary>
    /// Samples the tracked objects alive now, counted by the call stack that created them.
    /// </summary>
    public static class GameObjectProfilerInstance
    {
        public static void Sample(string tag)
        {
            Dictionary<string, int> counts = new Dictionary<string, int>();
            // FindObjectsOfType finds only objects on active GameObjects, so inactive tracked
            // objects are not counted.
            foreach (MBProfilerTag t in UnityEngine.Object.FindObjectsOfType(typeof(MBProfilerTag)))
            {
                // A null call stack is counted under the empty-string key.
                string stack = t.tag.callStack ?? string.Empty;
                counts.TryGetValue(stack, out int n);
                counts[stack] = n + 1;
            }
            // Output goes to standard error, not Unity's log.
            Console.Error.WriteLine("[GameObjectProfilerInstance.Sample()] {0}: {1} tracked objects", tag, counts.Values.Sum());
            foreach (KeyValuePair<string, int> pair in counts)
            {
                Console.Error.WriteLine("  {0} x {1}", pair.Value, pair.Key);
            }
        }
    }
}
