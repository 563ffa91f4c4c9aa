/*
 * Has no data fields of its own and serializes only pIndex (id 62, header 0xf8) followed by a zero
 * terminator.
 */
namespace LanraRel.Bean
{
    using Unique;

    public class BuyGuildTowerTimes : IBean
    {
        /// <summary>
        /// Type returns this same value, 0x1da48.
        /// </summary>
        public const int BEAN_TYPE = 0x1da48;
        public int pIndex;

        public BuyGuildTowerTimes()
        {
        }

        /// <summary>
        /// Empty; pIndex is left as it is.
        /// </summary>
        public void reset()
        {
        }

        /// <summary>
        /// Copies nothing, pIndex included.
        /// </summary>
        public void assign(ref BuyGuildTowerTimes b)
        {
        }

        public int Type()
        {
            return 0x1da48;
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

        public static BuyGuildTowerTimes create()
        {
            return new BuyGuildTowerTimes();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // With pIndex zero, only the terminator is written.
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            s.marshal1(0);
            return s;
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init is empty, so pIndex keeps its old value unless the stream carries id 62.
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

                    // Every id other than 0 and 62 is handed to unmarshalSkipVar.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
