namespace Client.Stages
{
    /// <summary>
    /// match this type to match StageunitDatabase.type
    /// </summary>
    public enum InteractTypeDef
    {
        /// <summary>
        /// attack key
        /// </summary>
        Attack = 0,
        /// <summary>
        /// interact key to open chest
        /// </summary>
        OpenChest = 1,
        /// <summary>
        /// interact key to incur gadget
        /// </summary>
        TriggerGadget = 2,
        /// <summary>
        /// interact key to activate and enter activity logic table.
        /// </summary>
        InteractWithNpc = 3,
        /// <summary>
        /// interact key to create team.
        /// </summary>
        InteractWithTherion = 4,
        /// <summary>
        /// interact key to create team.
        /// </summary>
        Encounter = 5,
        /// <summary>
        /// interact key to fishing.
        /// </summary>
        Fishing = 6,
    }
}
