/*
 * Carries one integer, newAp, as field 1, plus pIndex as field 62. marshal writes each only when
 * it is nonzero, then a zero terminator, and unmarshal reads headers until that terminator.
 */
namespace LanraRel.Bean
{
    using Unique;

    public class BuyAPRe : IBean
    {
        public const int BEAN_TYPE = 0xe0;
        public int pIndex;
        /// <summary>
        /// Written with header 4 = 1 &lt;&lt; 2 | 0 and read by case 1.
        /// </summary>
        public int newAp;

        public BuyAPRe(int newAp)
        {
            this.newAp = newAp;
        }

        public BuyAPRe()
        {
        }

        /// <summary>
        /// Zeroes only newAp; pIndex stays.
        /// </summary>
        public void reset()
        {
            this.newAp = 0;
        }

        /// <summary>
        /// Copies newAp and not pIndex.
        /// </summary>
        public void assign(ref BuyAPRe b)
        {
            this.newAp = b.newAp;
        }

        public int Type()
        {
            return 0xe0;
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
        /// Empty, so unmarshal does not zero newAp; if the stream has no field 1, the previous
        /// value stays.
        /// </summary>
        public void init()
        {
        }

        public static BuyAPRe create()
        {
            return new BuyAPRe();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.newAp != 0)
            {
                s.marshal1(4).marshal(this.newAp);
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
                // For example, header 4 splits into id 1 and type 0, which is newAp.
                int num = s.unmarshalUInt1();
                int type = num & 3;
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.newAp = s.unmarshalInt(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Ids other than 0, 1 and 62 are handed to unmarshalSkipVar.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
