/*
 * Logging entry point that the FPS and state timers call with a tag, a key and a formatted value.
 */
namespace Client
{
    public class TestinUtil
    {
        public static void AndroidLogInfoWithTag(string id,string key, string value)
        {
        }

        private static void _AndroidLogInfoWithTag(string tag,string content)
        {
        }
    }
}
