namespace R
{
    /// <summary>
    /// Resource names by kind; UI.Window holds window prefabs.
    /// </summary>
    public static class Constant
    {
        public static class UI
        {
            public static class Window
            {
                public const string Movie = "Movie";
            }
        }
    }
}
