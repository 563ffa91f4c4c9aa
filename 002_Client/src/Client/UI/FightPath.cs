namespace Client.UI
{
    /// <summary>Path pieces of the fight window; the callers append "/..." after hp_panel.</summary>
    public static class FightPath
    {
        public const string Anchor_topright = "Anchor_topright/";
        public const string hp_panel = "hp_panel";
    }
}
