// Stand-in for the generated locale table read by key: its texts stay hidden; each lookup returns a token made from its key ("#UpLevel_TEXT_ADD").
namespace Client.UI
{
    public static class Localizer
    {
        public static string GetString(string key)
        {
            return "#" + key;
        }
    }
}
