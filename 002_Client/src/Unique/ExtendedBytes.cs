using System.Text;

namespace Unique
{
    public static class ExtendedBytes
    {
        /// <summary>
        /// The bytes read as UTF-8 text; null gives null.
        /// </summary>
        public static string ToUtf8Ex(this byte[] bytes)
        {
            return null == bytes ? null : Encoding.UTF8.GetString(bytes);
        }
    }
}
