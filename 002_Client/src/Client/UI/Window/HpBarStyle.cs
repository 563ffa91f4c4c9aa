namespace Client.UI.Window
{
    /// <summary>
    /// show the sytle of the hp bar under selected
    /// </summary>
    public enum HpBarStyle
    {
        /// <summary>
        /// samll hp bar
        /// </summary>
        Small,

        /// <summary>
        /// long hp bar, boss uses it.
        /// </summary>
        Large,

        /// <summary>
        /// same to small but not show the portrait.
        /// </summary>
        Pet,
    }

    /// <summary>
    /// tells the behaviour when performing mouse down operation.
    /// </summary>
    public enum HpBarVisibleStyle
    {
        /// <summary>
        /// set hide only.
        /// </summary>
        Hide,

        /// <summary>
        /// regular visibility;
        /// </summary>
        Duration,

        /// <summary>
        /// set visible & active only.
        /// </summary>
        Visible,
    }
}
