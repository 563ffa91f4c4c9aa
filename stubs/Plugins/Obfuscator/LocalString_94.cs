// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
public static class LocalString_94
{
    public static string AiVF0Wc6T(int id) => "#" + id;
}
