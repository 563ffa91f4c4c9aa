// Stand-in for the obfuscator's runtime: its start-up hook, which here has nothing to set up.
public static class ProtectionRuntime
{
    public static void Initialize()
    {
    }
}
