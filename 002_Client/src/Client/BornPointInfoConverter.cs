/*
 * Holds a monster template id, a list of drop entries and a money amount, exposed to Lua. Both
 * constructors allocate the drop list, so AddDropItemInfo and Clone can use it without null
 * checks.
 */
using System.Collections.Generic;
namespace Client
{
    [Lua.Wrappable]
    public class BornPointInfoConverter
    {
        public int monsterTemplateId;
        public List<DropItemInfoConverter> dropItemInfo;
        public long money;

        public BornPointInfoConverter()
        {
            dropItemInfo = new List<DropItemInfoConverter>();
        }
        /// <summary>
        /// The given drops are added into a fresh list, so later changes to the passed collection
        /// do not reach this object. A null collection leaves the list empty.
        /// </summary>
        public BornPointInfoConverter(int monsterTemplateId, ICollection<DropItemInfoConverter> dropItemInfo, long money)
        {
            this.dropItemInfo = new List<DropItemInfoConverter>();
            this.monsterTemplateId = monsterTemplateId;
            this.dropItemInfo = new List<DropItemInfoConverter>();
            if (dropItemInfo != null)
            {
                this.dropItemInfo.AddRange(dropItemInfo);
            }
            this.money = money;
        }

        /// <summary>
        /// Deep copy: each drop entry is cloned, so editing the copy's drops leaves this object
        /// untouched.
        /// </summary>
        public BornPointInfoConverter Clone()
        {
            BornPointInfoConverter ret = new BornPointInfoConverter();
            ret.monsterTemplateId = monsterTemplateId;
            ret.money = money;
            for (int i = 0; i < dropItemInfo.Count; i++)
            {
                ret.dropItemInfo.Add(dropItemInfo[i].Clone());
            }
            return ret;
        }

        public void AddDropItemInfo(DropItemInfoConverter a)
        {
            dropItemInfo.Add(a);
        }
    }
}
