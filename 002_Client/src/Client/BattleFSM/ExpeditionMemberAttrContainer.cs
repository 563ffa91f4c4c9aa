/*
 * Collects per-member rid, hp and mp records into a public list, one new Item per Add call.
 */
using System.Collections.Generic;

namespace Client.BattleFSM
{
    [Lua.WrappableAttribute]
    public class ExpeditionMemberAttrContainer
    {
        public List<Item> container;

        public ExpeditionMemberAttrContainer()
        {
            container = new List<Item>();
        }

        /// <summary>
        /// Appends without looking for an existing rid, so repeated calls add duplicate entries.
        /// </summary>
        public void Add( long rid, int hp, int mp )
        {
            Item item = new Item();
            item.rid = rid;
            item.hp = hp;
            item.mp = mp;
            container.Add(item);
        }

        public class Item
        {
            public long rid;
            public int hp;
            public int mp;

            public Item() {}
        }
    }
}
