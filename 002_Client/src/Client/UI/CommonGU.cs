namespace Client.UI
{
    /// <summary>Shared names of the head boards: the clone label, the atlas path and the hp bar sprites.</summary>
    public static class CommonGU
    {
        public const string BikiniContext = "BikiniContext";
        public const string LOGIC_COMMON_PATH = "LOGIC_COMMON_PATH";

        /// <summary>Hp bar sprite names by side and size.</summary>
        public static class COMMON_HP_BAR_COLOUR
        {
            public const string hpbar_frd = "hpbar_frd";
            public const string hpbar_enermy = "hpbar_enermy";
            public const string hpbar_frd_large = "hpbar_frd_large";
            public const string hpbar_enermy_large = "hpbar_enermy_large";
            public const string hpbar_frd_pet = "hpbar_frd_pet";
            public const string hpbar_enermy_pet = "hpbar_enermy_pet";
        }
    }
}
