// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
public static class LuaDeObfuscator
{
    public static class Utility
    {
        public static string DeObfuscate(int id) => "#" + id;
    }
}
