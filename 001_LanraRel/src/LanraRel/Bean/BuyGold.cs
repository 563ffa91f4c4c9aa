/*
 * Carries a buy count and a diamond cost as fields 1 and 2, plus pIndex as field 62, to and from
 * an OctetsStream. marshal leaves out zero values and ends with a zero header, and unmarshal loops
 * over headers until that header, splitting each into id and wire type.
 */
namespace LanraRel.Bean
{
    using Unique;

    public class BuyGold : IBean
    {
        public const int BEAN_TYPE = 0xd1;
        public int pIndex;
        /// <summary>
        /// Field 1, header 4.
        /// </summary>
        public int buyCount;
        /// <summary>
        /// Field 2, header 8 = 2 &lt;&lt; 2 | 0.
        /// </summary>
        public int diamondCost;

        public BuyGold(int buyCount, int diamondCost)
        {
            this.buyCount = buyCount;
            this.diamondCost = diamondCost;
        }

        public BuyGold()
        {
        }

        /// <summary>
        /// Zeroes both data fields and leaves pIndex.
        /// </summary>
        public void reset()
        {
            this.buyCount = 0;
            this.diamondCost = 0;
        }

        /// <summary>
        /// Copies both data fields and not pIndex.
        /// </summary>
        public void assign(ref BuyGold b)
        {
            this.buyCount = b.buyCount;
            this.diamondCost = b.diamondCost;
        }

        public int Type()
        {
            return 0xd1;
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
        /// Empty, so fields missing from the stream keep their earlier values after unmarshal.
        /// </summary>
        public void init()
        {
        }

        public static BuyGold create()
        {
            return new BuyGold();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.buyCount != 0)
            {
                s.marshal1(4).marshal(this.buyCount);
            }
            if (this.diamondCost != 0)
            {
                s.marshal1(8).marshal(this.diamondCost);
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
                // For example, header 8 gives id 8 >> 2 = 2, which is diamondCost.
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.buyCount = s.unmarshalInt(type);
                        break;

                    case 2:
                        this.diamondCost = s.unmarshalInt(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Ids other than 0, 1, 2 and 62 are handed to unmarshalSkipVar.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
