// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
namespace Unique
{
    public static class ObfuscationHandler
    {
        public static string AiVF0Wc6T(int id) => "#" + id;
    }
}
