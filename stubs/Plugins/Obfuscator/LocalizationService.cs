// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
public class LocalizationService
{
    public static readonly LocalizationService Instance = new LocalizationService();

    public string GetString(int id) => "#" + id;
}
