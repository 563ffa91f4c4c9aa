namespace Client.Loot
{
    /// <summary>
    /// Named texts of the loot display. Like the code's other text tables it gives a token for
    /// the name ("#UI_GOLD"), not the text.
    /// </summary>
    internal static class LocalString
    {
        public const string UI_GOLD = "#UI_GOLD";
    }
}
