namespace Client.Resource
{
    /// <summary>
    /// Sprite names of the UI backgrounds, and the window prefabs' resource names under Window.
    /// </summary>
    public static class UI
    {
        public const string BkGreen = "BkGreen";
        public const string BkGreenL = "BkGreenL";
        public const string BkOrange = "BkOrange";

        public static class Window
        {
            public const string UIPetInfoUpGradeResultWindow = "UIPetInfoUpGradeResultWindow";
            public const string UIPetInfoUpLevelWindow = "UIPetInfoUpLevelWindow";
        }
    }
}
