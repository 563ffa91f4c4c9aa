namespace Client.UI
{
    /// <summary>
    /// Turns a LanguageKey into the path of a window's child, as the windows look their controls up.
    /// </summary>
    public static class AssetPath
    {
        /// <summary>The key names the child itself.</summary>
        public static string CreatePath(string key)
        {
            return key;
        }
    }
}
