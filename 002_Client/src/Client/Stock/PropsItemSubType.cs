namespace Client.Stock
{
    /// <summary>
    /// PropsItemTemplate.sub_type. Fish is 2 (PetData sorts sub type 2 into its fish lists) and
    /// Gem is 4 (PlayerGemTools and LuaPlayerBag take sub type 4 as gems). 9, 10 and 12 are pet
    /// pieces, pet cards and god stones, which the code compares by number; the other members
    /// take the free numbers in between, in the order they are listed. Potion takes 16, the next
    /// after PropsItemTemplate.SubType's 14 and 15.
    /// </summary>
    public enum PropsItemSubType
    {
        Gold = 1,
        Fish = 2,
        Star = 3,
        Gem = 4,
        Honor = 5,
        Spell = 6,
        Emblem = 7,
        Rune = 8,
        Gift = 11,
        Fake = 13,
        Potion = 16,
    }
}
