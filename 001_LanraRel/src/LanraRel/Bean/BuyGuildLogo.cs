/*
 * Carries one logo id as field 1, plus pIndex as field 62, to and from an OctetsStream. marshal
 * leaves out zeros and ends with a zero header, and unmarshal reads until that header and skips
 * unknown ids.
 */
namespace LanraRel.Bean
{
    using Unique;

    public class BuyGuildLogo : IBean
    {
        /// <summary>
        /// Type returns this same value.
        /// </summary>
        public const int BEAN_TYPE = 0x7e1;
        public int pIndex;
        /// <summary>
        /// Field 1, header 4.
        /// </summary>
        public int logoId;

        public BuyGuildLogo(int logoId)
        {
            this.logoId = logoId;
        }

        public BuyGuildLogo()
        {
        }

        /// <summary>
        /// Zeroes logoId only.
        /// </summary>
        public void reset()
        {
            this.logoId = 0;
        }

        /// <summary>
        /// Copies logoId and not pIndex.
        /// </summary>
        public void assign(ref BuyGuildLogo b)
        {
            this.logoId = b.logoId;
        }

        public int Type()
        {
            return 0x7e1;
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
        /// 0x400 = 1024, more than the 0x100 these other beans return.
        /// </summary>
        public int maxSize()
        {
            return 0x400;
        }

        /// <summary>
        /// Empty, so logoId keeps its old value if the stream does not carry field 1.
        /// </summary>
        public void init()
        {
        }

        public static BuyGuildLogo create()
        {
            return new BuyGuildLogo();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.logoId != 0)
            {
                s.marshal1(4).marshal(this.logoId);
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
                        this.logoId = s.unmarshalInt(type);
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
