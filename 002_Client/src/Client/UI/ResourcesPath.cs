namespace Client.UI
{
    /// <summary>Resource paths of window prefabs.</summary>
    public static class ResourcesPath
    {
        public const string UIServerSelectWindow = "UIServerSelectWindow";
    }
}
