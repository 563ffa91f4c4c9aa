namespace Client.Resource
{
    /// <summary>
    /// NGUI colour codes put before a label's text.
    /// </summary>
    public static class Color
    {
        public const string Gray2 = "[808080]";
        public const string GreenYellow = "[adff2f]";
        public const string GradePurple = "[a020f0]";
    }
}
