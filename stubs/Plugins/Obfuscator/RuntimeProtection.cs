// Stand-in for the obfuscator's runtime: its start-up hook, which here has nothing to set up.
public static class RuntimeProtection
{
    public static class Loader
    {
        public static void Init()
        {
        }
    }
}
