// Stand-in for the obfuscator's runtime: hidden strings stay hidden; each lookup returns a token made from its number ("#157220").
namespace Unique
{
    public class Localization
    {
        public static readonly Localization Instance = new Localization();

        public string GetValue(int id) => "#" + id;
    }
}
