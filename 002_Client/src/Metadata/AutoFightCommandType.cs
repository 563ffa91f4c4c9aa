namespace Metadata
{
    /// <summary>
    /// match the AutoFightCommandDatabase.dataArray[].type
    /// </summary>
    public enum AutoFightCommandType
    {
        /// <summary>
        /// attack enemy through interactive;
        /// </summary>
        Interact,

        /// <summary>
        /// pick item which dropped on stage;
        /// </summary>
        PickItem,

        /// <summary>
        /// Implicit values; None is deliberately placed last, not at zero.
        /// </summary>
        OpenChest,

        /// <summary>
        /// start battle (attack first enemy).
        /// </summary>
        AttackEnemy,

        DestroyBreakable,

        DrinkPotion,

        PickHeathGlobe,

        /// <summary>
        /// optional option, pass rear condition.
        /// </summary>
        None,
    }
}
