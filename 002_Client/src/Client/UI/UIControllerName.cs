namespace Client.UI
{
    /// <summary>Window resources named after their controllers.</summary>
    public static class UIControllerName
    {
        public const string GadgetTipWindow = "GadgetTipWindow";
    }
}
