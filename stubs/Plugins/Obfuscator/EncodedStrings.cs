// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
public static class EncodedStrings
{
    public static string Get(int id) => "#" + id;
}
