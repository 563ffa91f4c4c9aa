namespace Metadata
{
    /// <summary>
    /// same as pallet database(changeOption).
    /// </summary>
    public enum PalletStateChangeOption
    {
        /// <summary>
        /// Values must match the pallet changeOption field.
        /// </summary>
        ByDirection,

        ToState,
    }
}
