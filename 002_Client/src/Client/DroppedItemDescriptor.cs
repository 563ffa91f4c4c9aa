/*
 * Serializable description of a dropped item or money with its position and sound toggles, plus
 * enchant and fish type codes.
 */
namespace Client
{
    /// <summary>
    /// Serializable, so Unity can save and show its public fields.
    /// </summary>
    [System.Serializable]
    public struct DroppedItemDescriptor
    {
        public int dropID;
        public int droppedItemID;
        public long money;
        public int moneyLevel;
        public int itemID;
        public int itemCount;
        public UnityEngine.Vector3 position;
        public bool dropSoundEnable;
        public bool pickSoundEnable;
    }
    public enum EnchantType
    {
        None = 0,
        GoldEnchant = 1,
        EnhancedEnchant = 2,
        ImperialEnchant = 3,
        Count = 4,
    }
    public enum FishType
    {
        None = 0,
        Shrimp = 1,
        Squid = 2,
        Fish = 3,
    }
}
