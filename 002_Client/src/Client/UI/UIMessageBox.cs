namespace Client.UI
{
    /// <summary>
    /// message box result event
    /// </summary>
    public delegate void OnClickMessageBoxButton(UIMessageBoxButton OkOrCancel);

    /// <summary>
    /// Ok is zero.
    /// </summary>
    [Lua.Wrappable]
    public enum UIMessageBoxButton
    {
        /// <summary>
        /// press OK button
        /// </summary>
        Ok,

        /// <summary>
        /// press cancel button
        /// </summary>
        Cancel,

        /// <summary>
        /// press close button
        /// </summary>
        Close,

        /// <summary>
        /// click background
        /// </summary>
        Background,

        One,
        Left,
        MBB_HighLight,
        Confirm,
    }

    [Lua.Wrappable]
    public enum UIMessageBoxButtonColor
    {
        /// <summary>
        /// The values are exposed to Lua.
        /// </summary>
        Green,
        Blue,
        Red,
    }

    [Lua.Wrappable]
    public enum UIMessageBoxButtonRisk
    {
        Normal,
        Critical,
        None = 2,
    }

    [Lua.Wrappable]
    public enum MaskModeEnum
    {
        Common, // 常规ESC遮罩
        InBattle, // 战斗中ESC遮罩
        Normal,
        CombinationMask,
    }
}
