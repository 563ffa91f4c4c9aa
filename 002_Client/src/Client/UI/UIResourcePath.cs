namespace Client.UI
{
    /// <summary>Resource paths of window prefabs.</summary>
    public static class UIResourcePath
    {
        public const string SINGLE_LINE_TEXT = "SINGLE_LINE_TEXT";
    }
}
