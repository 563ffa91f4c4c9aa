// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
public static class MT5dCngMO4EINVED0J
{
    public static string LnV4J84zDGs2g3r5GL(int id) => "#" + id;
}
