namespace Client
{
    /// <summary>
    /// Module names of the Lua UI controllers the C# side opens by name.
    /// </summary>
    public static class UIControllerDefines
    {
        /// <summary>
        /// The scrolling notice board shown on the login screen.
        /// </summary>
        public const string ScrollTextController = "UIScrollTextController";
    }
}
