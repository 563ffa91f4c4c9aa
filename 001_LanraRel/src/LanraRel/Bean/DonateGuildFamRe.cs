/*
 * Carries ret, gateId and a 64-bit rid plus pIndex, encoded as tagged fields with ids 1, 2, 3 and
 * 62 in an OctetsStream and ended by a zero byte. Each value is written only when nonzero, after a
 * tag byte that holds its id and type bits. unmarshal loops over tags, reads ints with
 * unmarshalInt and rid with unmarshalLong, skips unknown ids, and returns at the zero tag.
 */
using System;

namespace LanraRel.Bean
{
    public class DonateGuildFamRe : IBean
    {
        public const int BEAN_TYPE = 2005;

        public int pIndex;
        public int ret;
        public int gateId;
        public long rid;

        public DonateGuildFamRe(int ret, int gateId, long rid)
        {
            this.ret = ret;
            this.gateId = gateId;
            this.rid = rid;
        }

        public DonateGuildFamRe()
        {
        }

        /// <summary>
        /// Clears ret, gateId and rid; pIndex is kept.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
            this.gateId = 0;
            this.rid = 0;
        }

        /// <summary>
        /// Copies the three payload fields from b, not pIndex.
        /// </summary>
        public void assign(ref DonateGuildFamRe b)
        {
            this.ret = b.ret;
            this.gateId = b.gateId;
            this.rid = b.rid;
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 64;
        }

        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 1024;
        }

        public void init()
        {
        }

        public static DonateGuildFamRe create()
        {
            DonateGuildFamRe obj = new DonateGuildFamRe();
            return obj;
        }

        /// <summary>
        /// Zero values are skipped. Tags 4, 8 and 12 are fields 1, 2 and 3 with type bits 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                os.marshal1(4).marshal(ret);
            }

            // 2: int gateId
            if (gateId != 0)
            {
                os.marshal1(8).marshal(gateId);
            }

            // 3: long rid
            if (rid != 0)
            {
                os.marshal1(12).marshal(rid);
            }

            // pIndex is field 62 (tag 248).
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // Zero byte ends the record.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // Nothing is reset before reading, so fields absent from the stream stay as they were.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: byte 12 gives id 12>>2 = 3 and type 0, so rid is read.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 2:
                        gateId = os.unmarshalInt(type);
                        break;

                    case 3:
                        // rid uses unmarshalLong to match its long type.
                        rid = os.unmarshalLong(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Any other id is consumed by type and ignored.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
