/*
 * Double-checked locking: the unlocked read skips the lock once the instance exists, the re-check
 * under the lock stops two threads from both constructing T, and volatile publishes the finished
 * object.
 */
namespace UnityUtility
{
    /// <summary>
    /// One lazily created instance of T per process.
    /// </summary>
    public static class Singleton<T> where T : class, new()
    {
        public static T Instance
        {
            get
            {
                if (null == _instance)
                {
                    lock (_lock)
                    {
                        if (null == _instance)
                        {
                            _instance = new T();
                        }
                    }
                }

                return _instance;
            }
        }

        private static readonly object _lock = new object();
        private static volatile T _instance;
    }
}
