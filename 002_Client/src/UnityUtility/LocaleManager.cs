// Stand-in for the generated locale string table: hidden strings stay hidden; each lookup returns a token made from its number ("#9964").
namespace UnityUtility
{
    public class LocaleManager
    {
        public string GetText(int id)
        {
            return "#" + id;
        }
    }
}
