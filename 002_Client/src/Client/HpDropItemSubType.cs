namespace Client
{
    /// <summary>
    /// PropsItemTemplate.sub_type of an HP item the potion button can use. The fight window checks
    /// the item PotionManager picks, which is always a PropsItemSubType.Potion, so it shares 16.
    /// </summary>
    public enum HpDropItemSubType
    {
        DropHpItem = 16,
    }
}
