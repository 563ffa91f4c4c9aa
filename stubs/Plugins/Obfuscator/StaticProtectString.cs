// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
namespace Utility
{
    public static class Utility
    {
        public static string StaticProtectString(int id) => "#" + id;
    }
}
