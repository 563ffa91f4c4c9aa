/*
 * Holds an item id and a count for one drop entry, exposed to Lua. Clone returns an independent
 * copy of both values.
 */
namespace Client
{
    [Lua.Wrappable]
    public class DropItemInfoConverter
    {
        public int itemId;
        public int itemNum;
        public DropItemInfoConverter Clone()
        {
            DropItemInfoConverter ret = new DropItemInfoConverter();
            ret.itemId = itemId;
            ret.itemNum = itemNum;
            return ret;
        }
    }
}
