namespace Client.UI
{
    /// <summary>Resource ids of widgets a window looks up.</summary>
    public static class UIWidgetResourceID
    {
        public const string widget_btn_again = "widget_btn_again";
    }
}
