/*
 * Holds gold, multiple and a millisecond time as fields 1 to 3, and converts them to and from an
 * OctetsStream. marshal writes only nonzero fields, then pIndex under id 62, then a zero header,
 * and unmarshal reads until that header. BuyGoldRe carries a list of these beans, each one read
 * through BuyGoldInfo.create.
 */
namespace LanraRel.Bean
{
    using Unique;

    public class BuyGoldInfo : IBean
    {
        /// <summary>
        /// Type returns this same value.
        /// </summary>
        public const int BEAN_TYPE = 0x7ffd0067;
        public int pIndex;
        public int gold;
        public int multiple;
        /// <summary>
        /// A long, written with the long overload of marshal and read back with unmarshalLong.
        /// </summary>
        public long timeInMS;

        public BuyGoldInfo(int gold, int multiple, long timeInMS)
        {
            this.gold = gold;
            this.multiple = multiple;
            this.timeInMS = timeInMS;
        }

        public BuyGoldInfo()
        {
        }

        /// <summary>
        /// Zeroes the three data fields and leaves pIndex.
        /// </summary>
        public void reset()
        {
            this.gold = 0;
            this.multiple = 0;
            this.timeInMS = 0L;
        }

        /// <summary>
        /// Copies the three data fields and not pIndex.
        /// </summary>
        public void assign(ref BuyGoldInfo b)
        {
            this.gold = b.gold;
            this.multiple = b.multiple;
            this.timeInMS = b.timeInMS;
        }

        public int Type()
        {
            return 0x7ffd0067;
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
        /// Empty, so unmarshal into a reused object keeps any field that the stream leaves out.
        /// </summary>
        public void init()
        {
        }

        public static BuyGoldInfo create()
        {
            return new BuyGoldInfo();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.gold != 0)
            {
                s.marshal1(4).marshal(this.gold);
            }
            if (this.multiple != 0)
            {
                s.marshal1(8).marshal(this.multiple);
            }
            if (this.timeInMS != 0)
            {
                // Field 3, header 12 = 3 << 2.
                s.marshal1(12).marshal(this.timeInMS);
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
                // The header's upper bits pick the field and its low two bits go to the read call
                // as the wire type.
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.gold = s.unmarshalInt(type);
                        break;

                    case 2:
                        this.multiple = s.unmarshalInt(type);
                        break;

                    case 3:
                        this.timeInMS = s.unmarshalLong(type);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Ids other than 0 to 3 and 62 are handed to unmarshalSkipVar.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
