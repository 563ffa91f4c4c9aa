/*
 * Adds AddLog extensions to the debug console that do nothing on a null console. Objects are
 * logged through ToString, and a null object is logged as the text "null".
 */
namespace Client
{
    internal static class ExtentedMBDebugConsole
    {
        public static void AddLog(this MBDebugConsole console, string text)
        {
            if (console != null)
            {
                console.__AddLog(text);
            }
        }

        public static void AddLog(this MBDebugConsole console, object obj)
        {
            if (console != null)
            {
                if (obj != null)
                {
                    AddLog(console, obj.ToString());
                }
                else
                {
                    AddLog(console, "null");
                }
            }
        }
    }
}
