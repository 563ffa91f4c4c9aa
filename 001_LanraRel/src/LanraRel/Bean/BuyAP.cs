/*
 * A bean with no data fields of its own. It carries only pIndex (id 62, header 0xf8) and the zero
 * terminator. unmarshal stops at that terminator and skips any other id it meets.
 */
namespace LanraRel.Bean
{
    using Unique;

    public class BuyAP : IBean
    {
        /// <summary>
        /// Type returns this same value, 0xdf.
        /// </summary>
        public const int BEAN_TYPE = 0xdf;
        public int pIndex;

        public BuyAP()
        {
        }

        /// <summary>
        /// Nothing to clear; pIndex, the only field, is left as it is.
        /// </summary>
        public void reset()
        {
        }

        /// <summary>
        /// Copies nothing, not even pIndex.
        /// </summary>
        public void assign(ref BuyAP b)
        {
        }

        public int Type()
        {
            return 0xdf;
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

        public void init()
        {
        }

        public static BuyAP create()
        {
            return new BuyAP();
        }

        /// <summary>
        /// If pIndex is zero, the output is just the terminator.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            s.marshal1(0);
            return s;
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does nothing here, so pIndex keeps its old value if the stream does not carry
            // id 62.
            this.init();
            while (true)
            {
                int num = s.unmarshalUInt1();
                int type = num & 3;
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Every id other than 0 and 62 is handed to unmarshalSkipVar and not stored.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
