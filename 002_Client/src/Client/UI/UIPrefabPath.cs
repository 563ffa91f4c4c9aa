namespace Client.UI
{
    /// <summary>Resource paths of the prefabs the static grids clone.</summary>
    public static class UIPrefabPath
    {
        public const string GridUIPrefab = "GridUIPrefab";
        public const string UISpellGridUIPrefab = "UISpellGridUIPrefab";
    }
}
