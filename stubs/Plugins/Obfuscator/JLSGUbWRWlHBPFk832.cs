// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
namespace JLSGUbWRWlHBPFk832
{
    public static class sIUofD4GjFdvBpIyHZ
    {
        public static string AiVF0Wc6T(int id) => "#" + id;
    }
}
