/*
 * Has no data fields apart from pIndex, which marshal writes as field 62 only when non-zero before
 * the zero end byte, so an instance with pIndex 0 marshals to that single byte. unmarshal reads
 * tags until the end byte and skips any field id other than 62.
 */
namespace LanraRel.Bean
{
    using System;

    public class SyncChambers : IBean
    {
        public const int BEAN_TYPE = 0x2f9;
        public int pIndex;

        public SyncChambers()
        {
        }

        /// <summary>
        /// reset and assign have no body, so pIndex is neither cleared nor copied.
        /// </summary>
        public void reset()
        {
        }

        public void assign(ref SyncChambers b)
        {
        }

        public int Type()
        {
            return 0x2f9;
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

        public static SyncChambers create()
        {
            SyncChambers chambers = new SyncChambers();
            return chambers;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.pIndex != 0)
            {
                // 0xf8 is 248: field 62 (248 >> 2) with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // pIndex is not cleared first, so a stream without field 62 leaves its earlier value.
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
