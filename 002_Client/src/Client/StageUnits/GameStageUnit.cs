namespace Client.StageUnits
{
    /// <summary>
    /// Holds the pet object types the damage-number controller tells pets by.
    /// </summary>
    public static class GameStageUnit
    {
        /// <summary>
        /// Object type codes as ClientStageUnitManager splits them from character ids. These pet
        /// kinds are named only by their callers; they take the next free codes after
        /// ClientObjectType's last (0x4a), and no unit of this code is created with them yet.
        /// </summary>
        public enum GameStageObjectType
        {
            HeroPet = 0x4b,
            LittlePetAvatar,
            EclipsePet,
            GuardPetAvatar,
        }
    }
}
