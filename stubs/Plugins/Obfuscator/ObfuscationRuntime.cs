// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
public static class ObfuscationRuntime
{
    public static class StringTable
    {
        public static string Get(int id) => "#" + id;
    }

    public static class Guard
    {
        public static void Initialize()
        {
        }
    }

    public static class Bootstrap
    {
        public static void Initialize()
        {
        }
    }
}
