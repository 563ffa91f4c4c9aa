using System;

namespace Unique
{
    public static class ExtendedIDisposable
    {
        /// <summary>
        /// Disposes the object; null does nothing.
        /// </summary>
        public static void DisposeEx(this IDisposable disposable)
        {
            if (null != disposable)
            {
                disposable.Dispose();
            }
        }
    }
}
