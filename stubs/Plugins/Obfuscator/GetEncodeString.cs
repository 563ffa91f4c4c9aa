// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
public class GetEncodeString
{
    public static readonly GetEncodeString Instance = new GetEncodeString();

    public string GetString(int id) => "#" + id;
}
