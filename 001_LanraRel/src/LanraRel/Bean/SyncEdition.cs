/*
 * Carries two ints, elevate and edition, plus pIndex, encoded as fields 1, 2 and 62 of the tagged
 * OctetsStream layout, each written only when non-zero and followed by a zero end byte. unmarshal
 * reads tags until that byte; its init does nothing, so any field missing from the stream keeps
 * its current value.
 */
namespace LanraRel.Bean
{
    using System;

    public class SyncEdition : IBean
    {
        public const int BEAN_TYPE = 0x35c;
        public int pIndex;
        public int elevate;
        public int edition;

        public SyncEdition(int elevate, int edition)
        {
            this.elevate = elevate;
            this.edition = edition;
        }

        public SyncEdition()
        {
        }

        /// <summary>
        /// Zeroes elevate and edition; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            this.elevate = 0;
            this.edition = 0;
        }

        /// <summary>
        /// Copies elevate and edition; pIndex is not copied.
        /// </summary>
        public void assign(ref SyncEdition b)
        {
            this.elevate = b.elevate;
            this.edition = b.edition;
        }

        public int Type()
        {
            return 0x35c;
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

        public static SyncEdition create()
        {
            SyncEdition edition = new SyncEdition();
            return edition;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.elevate != 0)
            {
                // Tag 4 is field 1 with kind 0, and tag 8 below is field 2.
                s.marshal1(4).marshal(this.elevate);
            }
            if (this.edition != 0)
            {
                s.marshal1(8).marshal(this.edition);
            }
            if (this.pIndex != 0)
            {
                // 0xf8 is 248: field 62 with kind 0.
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            for (;;)
            {
                int pos = s.unmarshalUInt1();
                int len = pos & 3;
                // For example, tag 8 gives 8 >> 2 = 2, field 2 (edition), with kind 8 & 3 = 0.
                switch ((pos >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.elevate = s.unmarshalInt(len);
                        break;

                    case 2:
                        this.edition = s.unmarshalInt(len);
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(len);
                        break;

                    default:
                        // Every other field id is skipped by its kind.
                        s.unmarshalSkipVar(len);
                        break;
                }
            }
        }
    }
}
