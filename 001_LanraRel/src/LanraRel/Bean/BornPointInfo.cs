/*
 * Holds a monster template id, a money amount and a list of DropItemInfo beans, and converts them
 * to and from an OctetsStream. Headers put the field id above a two-bit wire type. marshal writes
 * nonzero fields, a non-empty drop list, then pIndex as id 62, then a zero terminator, and
 * unmarshal reads until that terminator. Each drop element is a nested bean, created with
 * DropItemInfo.create and filled by unmarshalBeanKV.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using Unique;

    public class BornPointInfo : IBean
    {
        /// <summary>
        /// Type returns this same value.
        /// </summary>
        public const int BEAN_TYPE = 0x7ffd0014;
        public int pIndex;
        public int monsterTemplateId;
        public List<DropItemInfo> dropItemInfo;
        public long money;

        /// <summary>
        /// The drop collection is copied into a new list, and a null collection gives an empty one.
        /// </summary>
        public BornPointInfo(int monsterTemplateId, ICollection<DropItemInfo> dropItemInfo, long money)
        {
            this.monsterTemplateId = monsterTemplateId;
            this.dropItemInfo = new List<DropItemInfo>();
            if (dropItemInfo != null)
            {
                this.dropItemInfo.AddRange(dropItemInfo);
            }
            this.money = money;
        }

        public BornPointInfo()
        {
            this.dropItemInfo = new List<DropItemInfo>();
        }

        /// <summary>
        /// Clears dropItemInfo in place and leaves pIndex unchanged.
        /// </summary>
        public void reset()
        {
            this.monsterTemplateId = 0;
            this.dropItemInfo.Clear();
            this.money = 0L;
        }

        /// <summary>
        /// Refills this object's own list with b's elements and does not copy pIndex.
        /// </summary>
        public void assign(ref BornPointInfo b)
        {
            this.monsterTemplateId = b.monsterTemplateId;
            this.dropItemInfo.Clear();
            if (b.dropItemInfo != null)
            {
                this.dropItemInfo.AddRange(b.dropItemInfo);
            }
            this.money = b.money;
        }

        public int Type()
        {
            return 0x7ffd0014;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 0x40;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 0x100;
        }

        /// <summary>
        /// Gives unmarshal a new list rather than clearing the old one; monsterTemplateId and money
        /// are not reset here.
        /// </summary>
        public void init()
        {
            this.dropItemInfo = new List<DropItemInfo>();
        }

        public static BornPointInfo create()
        {
            return new BornPointInfo();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Field 1, header 4 = 1 << 2 | 0.
            if (this.monsterTemplateId != 0)
            {
                s.marshal1(4).marshal(this.monsterTemplateId);
            }
            if ((this.dropItemInfo != null) && (this.dropItemInfo.Count > 0))
            {
                // 0xb02 means the header 0x0b = 11 = 2 << 2 | 3 (list), then element kind 2, then
                // the count and each bean written by s.marshal.
                s.marshal2(0xb02).marshalUInt(this.dropItemInfo.Count);
                for (int i = 0; i < this.dropItemInfo.Count; i++)
                {
                    s.marshal(this.dropItemInfo[i]);
                }
            }
            if (this.money != 0)
            {
                // Field 3, header 12 = 3 << 2.
                s.marshal1(12).marshal(this.money);
            }
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            s.marshal1(0);
            return s;
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            while (true)
            {
                // The low two bits give the wire type and the rest give the id; for example,
                // header 12 is id 3 (money) with type 0.
                int num = s.unmarshalUInt1();
                int type = num & 3;
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.monsterTemplateId = s.unmarshalInt(type);
                        break;

                    case 2:
                        // Cleared first; any wire type other than 3 is handed to unmarshalSkipVar
                        // and leaves the list empty.
                        this.dropItemInfo.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                            break;
                        }
                        type = s.unmarshalUInt1();
                        // An element-kind value with bits above the low three goes to
                        // unmarshalSkipVarSub and no elements are read.
                        if ((type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(type);
                        }
                        else
                        {
                            type &= 7;
                            int i = s.unmarshalUInt();
                            // Caps only the up-front reservation at 65536; the loop still reads
                            // every counted element.
                            this.dropItemInfo.Capacity = (i < 0x10000) ? i : 0x10000;
                            for (; i > 0; i--)
                            {
                                // Each element is read into a new DropItemInfo, with the element
                                // kind from the kind value.
                                this.dropItemInfo.Add(s.unmarshalBeanKV(DropItemInfo.create(), type));
                            }
                        }
                        break;

                    case 3:
                        this.money = s.unmarshalLong(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Unknown ids are handed to unmarshalSkipVar and not stored.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
