namespace Metadata
{
    /// <summary>
    /// the enum for selecting one from the UniqueId[] of MonsterDatabase.attackIdList
    /// </summary>
    public enum SwitchAnimationType
    {
        /// <summary>
        /// Zero selects the move animation.
        /// </summary>
        MoveAnimation = 0,

        StandAnimation,
    }
}
