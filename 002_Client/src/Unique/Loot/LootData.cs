/*
 * Immutable loot records exposed to Lua: a drop id, the monster template it came from, a money
 * amount, and an array of item id and count pairs.
 */
namespace Unique.Loot
{
    [Lua.Wrappable]
    public sealed class DropItemData
    {
        public readonly int ItemID;
        public readonly int ItemCount;

        public DropItemData(int id, int count)
        {
            ItemID = id;
            ItemCount = count;
        }
    }

    [Lua.Wrappable]
    public sealed class LootData
    {
        public readonly int DropID;
        public readonly int MonsterTemplateID;
        public readonly long Money;
        /// <summary>
        /// The array reference is stored as given, so readonly does not stop its elements being
        /// replaced.
        /// </summary>
        public readonly DropItemData[] DropItems;

        public LootData(int dropID, int monsterTemplateID, long money, DropItemData[] items)
        {
            DropID = dropID;
            MonsterTemplateID = monsterTemplateID;
            Money = money;
            DropItems = items;
        }
    }
}
