// Stand-in for the obfuscator's runtime: its start-up hook, which here has nothing to set up.
public static class RuntimeInit
{
    public static class Guard
    {
        public static void Initialize()
        {
        }
    }
}
