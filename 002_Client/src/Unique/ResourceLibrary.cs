namespace Unique
{
    /// <summary>
    /// The actions every character model has, by the role they play.
    /// </summary>
    public enum CommonActionType
    {
        Born,
        Stand,
        Move,
        Die,
        Revive,
        Damage,
        FishingStart,
        FishingStand,
        FishingEnd,
        CastBombStand,
    }

    /// <summary>
    /// Names of the shared resources characters use.
    /// </summary>
    public static class ResourceLibrary
    {
        /// <summary>
        /// The clip name of a common action, as a model's action table keys it ("stand", "run",
        /// "fishing_start" ...).
        /// </summary>
        public static string GetCommonActionPath(CommonActionType type)
        {
            switch (type)
            {
                case CommonActionType.Born:             return "born";
                case CommonActionType.Stand:            return "stand";
                case CommonActionType.Move:             return "run";
                case CommonActionType.Die:              return "die";
                case CommonActionType.Revive:           return "revive";
                case CommonActionType.Damage:           return "damage";
                case CommonActionType.FishingStart:     return "fishing_start";
                case CommonActionType.FishingStand:     return "fishing_stand";
                case CommonActionType.FishingEnd:       return "fishing_end";
                default:                                return "castbomb_stand";
            }
        }
    }
}
