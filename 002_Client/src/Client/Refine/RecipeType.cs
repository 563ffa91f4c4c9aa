/*
 * Refine recipe kinds with sparse explicit values: 1, 3, 5, 6, 8, 9.
 */
namespace Client.Refine
{
    public enum RecipeType
    {
        Potion = 1,

        Rune = 3,

        Spell = 5,

        GoldEquip = 6,

        AdvancedFish = 8,

        PetEquipFrag = 9,
    }
}
