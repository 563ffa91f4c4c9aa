/*
 * Has no data fields apart from pIndex, which marshal writes as field 62 only when non-zero,
 * followed by the zero end byte. unmarshal reads tags until that byte and skips every other field
 * id.
 */
namespace LanraRel.Bean
{
    using System;

    public class SyncComplete : IBean
    {
        /// <summary>
        /// Same value that Type() returns.
        /// </summary>
        public const int BEAN_TYPE = 0x1db01;
        public int pIndex;

        public SyncComplete()
        {
        }

        /// <summary>
        /// reset and assign have no body, so pIndex is neither cleared nor copied.
        /// </summary>
        public void reset()
        {
        }

        public void assign(ref SyncComplete b)
        {
        }

        public int Type()
        {
            return 0x1db01;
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

        public static SyncComplete create()
        {
            SyncComplete complete = new SyncComplete();
            return complete;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.pIndex != 0)
            {
                // 0xf8 is 248: field 62 with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does nothing, so pIndex keeps its earlier value when field 62 is absent.
            this.init();
            for (;;)
            {
                int pos = s.unmarshalUInt1();
                int len = pos & 3;
                switch ((pos >> 2))
                {
                    case 0:
                        return s;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        // Every field id other than 0 and 62 is skipped by its kind.
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
