namespace Client.UI
{
    /// <summary>Names of the systems SystemUnlock checks before a window opens one.</summary>
    public static class UILockDefine
    {
        public const string SHOP_STONE_QUICKBUY = "SHOP_STONE_QUICKBUY";
    }
}
