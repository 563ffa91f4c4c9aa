using UnityEngine;

namespace Unique.GameMemProfiler
{
    /// <summary>
    /// Marks an object whose creation is tracked: tag.callStack holds the Lua traceback of the
    /// call that created it.
    /// </summary>
    public class MBProfilerTag : MonoBehaviour
    {
        public new ProfilerTag tag = new ProfilerTag();

        public class ProfilerTag
        {
            public string callStack;
        }
    }
}
