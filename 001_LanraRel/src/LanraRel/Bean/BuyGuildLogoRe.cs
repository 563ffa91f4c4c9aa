/*
 * Carries one result code, ret, as field 1, plus pIndex as field 62, in the same tagged form as
 * BuyGuildLogo. A zero ret is not written at all.
 */
namespace LanraRel.Bean
{
    using Unique;

    public class BuyGuildLogoRe : IBean
    {
        /// <summary>
        /// Type returns this same value.
        /// </summary>
        public const int BEAN_TYPE = 0x7e2;
        public int pIndex;
        /// <summary>
        /// Field 1, header 4.
        /// </summary>
        public int ret;

        public BuyGuildLogoRe(int ret)
        {
            this.ret = ret;
        }

        public BuyGuildLogoRe()
        {
        }

        /// <summary>
        /// Zeroes ret only; pIndex stays.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
        }

        /// <summary>
        /// Copies ret and not pIndex.
        /// </summary>
        public void assign(ref BuyGuildLogoRe b)
        {
            this.ret = b.ret;
        }

        public int Type()
        {
            return 0x7e2;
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

        /// <summary>
        /// 0x400 = 1024, the same as BuyGuildLogo.
        /// </summary>
        public int maxSize()
        {
            return 0x400;
        }

        /// <summary>
        /// Empty, so unmarshal keeps the previous ret if field 1 is absent.
        /// </summary>
        public void init()
        {
        }

        public static BuyGuildLogoRe create()
        {
            return new BuyGuildLogoRe();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.ret != 0)
            {
                s.marshal1(4).marshal(this.ret);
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
