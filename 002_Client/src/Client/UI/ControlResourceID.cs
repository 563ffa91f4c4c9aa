namespace Client.UI
{
    /// <summary>Resource ids of controls a window looks up.</summary>
    public static class ControlResourceID
    {
        public const string System_UI_Prologue_back = "System_UI_Prologue_back";
    }
}
