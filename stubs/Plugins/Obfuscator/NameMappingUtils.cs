// Stand-in for the obfuscator's runtime: hidden names stay hidden; each lookup returns a token made from its number ("#157220").
public static class NameMappingUtils
{
    public static string GetString(int id) => "#" + id;

    /// <summary>Lets a wrapper name properties its type lacks; there is nothing to check here.</summary>
    public static void IgnoreNotExistedProperties() { }
}
