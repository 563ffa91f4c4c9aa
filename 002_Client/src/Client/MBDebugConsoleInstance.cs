/*
 * Lets Lua run a debug console command line through the console's shared instance.
 */
namespace Client
{
    [Lua.Wrappable]
    public static class MBDebugConsoleInstance
    {
        public static void Execute(string commandline)
        {
            MBDebugConsole.Instance.Execute(commandline);
        }
    }
}
