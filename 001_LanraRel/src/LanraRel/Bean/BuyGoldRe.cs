/*
 * Holds a result code, a list of BuyGoldInfo beans, a bought count and a version, and converts
 * them to and from an OctetsStream. marshal writes nonzero scalars and a non-empty list, then
 * pIndex under id 62, then a zero header. unmarshal reads headers until that zero and fills the
 * list with elements made by BuyGoldInfo.create. Field ids run 1, 2, 3 and then 10; ids 4 to 9 are
 * not used.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using Unique;

    public class BuyGoldRe : IBean
    {
        /// <summary>
        /// Type returns this same value.
        /// </summary>
        public const int BEAN_TYPE = 210;
        public int pIndex;
        public int ret;
        public List<BuyGoldInfo> buyGoldInfos;
        public int numBought;
        public int version;

        /// <summary>
        /// The collection is copied into a new list, and null gives an empty one.
        /// </summary>
        public BuyGoldRe(int ret, ICollection<BuyGoldInfo> buyGoldInfos, int numBought, int version)
        {
            this.ret = ret;
            this.buyGoldInfos = new List<BuyGoldInfo>();
            if (buyGoldInfos != null)
            {
                this.buyGoldInfos.AddRange(buyGoldInfos);
            }
            this.numBought = numBought;
            this.version = version;
        }

        public BuyGoldRe()
        {
            this.buyGoldInfos = new List<BuyGoldInfo>();
        }

        /// <summary>
        /// Clears the list in place and leaves pIndex.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
            this.buyGoldInfos.Clear();
            this.numBought = 0;
            this.version = 0;
        }

        /// <summary>
        /// Refills this object's own list from b and does not copy pIndex.
        /// </summary>
        public void assign(ref BuyGoldRe b)
        {
            this.ret = b.ret;
            this.buyGoldInfos.Clear();
            if (b.buyGoldInfos != null)
            {
                this.buyGoldInfos.AddRange(b.buyGoldInfos);
            }
            this.numBought = b.numBought;
            this.version = b.version;
        }

        public int Type()
        {
            return 210;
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
        /// Gives unmarshal a new list; the scalar fields are not reset.
        /// </summary>
        public void init()
        {
            this.buyGoldInfos = new List<BuyGoldInfo>();
        }

        public static BuyGoldRe create()
        {
            return new BuyGoldRe();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.ret != 0)
            {
                s.marshal1(4).marshal(this.ret);
            }
            if ((this.buyGoldInfos != null) && (this.buyGoldInfos.Count > 0))
            {
                // 0xb02: header 0x0b = 2 << 2 | 3 (list), then element kind 2 for nested beans,
                // then the count.
                s.marshal2(0xb02).marshalUInt(this.buyGoldInfos.Count);
                for (int i = 0; i < this.buyGoldInfos.Count; i++)
                {
                    s.marshal(this.buyGoldInfos[i]);
                }
            }
            if (this.numBought != 0)
            {
                // Field 3, header 12.
                s.marshal1(12).marshal(this.numBought);
            }
            if (this.version != 0)
            {
                // Field 10, header 40 = 10 << 2, read back by case 10.
                s.marshal1(40).marshal(this.version);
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
                int num = s.unmarshalUInt1();
                int type = num & 3;
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.ret = s.unmarshalInt(type);
                        break;

                    case 2:
                        // Cleared first; a wire type other than 3 goes to unmarshalSkipVar and
                        // leaves the list empty.
                        this.buyGoldInfos.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                            break;
                        }
                        type = s.unmarshalUInt1();
                        // An element-kind value with bits above the low three goes to
                        // unmarshalSkipVarSub, and no elements are read.
                        if ((type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(type);
                        }
                        else
                        {
                            type &= 7;
                            int i = s.unmarshalUInt();
                            // Caps only the preallocation at 65536; every counted element is still
                            // read.
                            this.buyGoldInfos.Capacity = (i < 0x10000) ? i : 0x10000;
                            for (; i > 0; i--)
                            {
                                // Each element is read into a new BuyGoldInfo with the element
                                // kind.
                                this.buyGoldInfos.Add(s.unmarshalBeanKV(BuyGoldInfo.create(), type));
                            }
                        }
                        break;

                    case 3:
                        this.numBought = s.unmarshalInt(type);
                        break;

                    case 10:
                        this.version = s.unmarshalInt(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Unused ids such as 4 to 9 are handed to unmarshalSkipVar and not stored.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
