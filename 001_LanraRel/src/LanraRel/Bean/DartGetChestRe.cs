/*
 * Carries ret and awardId plus pIndex and encodes them as tagged fields in an OctetsStream.
 * marshal writes one tag byte (field id in the upper bits, value type in the low two) before each
 * nonzero value and ends with a zero byte. unmarshal loops over tags until that zero byte, fills
 * in the fields it knows and skips any other id by its type.
 */
using System;

namespace LanraRel.Bean
{
    public class DartGetChestRe : IBean
    {
        public const int BEAN_TYPE = 11205;

        public int pIndex;
        public int ret;
        public int awardId;

        public DartGetChestRe(int ret, int awardId)
        {
            this.ret = ret;
            this.awardId = awardId;
        }

        public DartGetChestRe()
        {
        }

        /// <summary>
        /// Clears ret and awardId; pIndex is left as it is.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
            this.awardId = 0;
        }

        /// <summary>
        /// Copies ret and awardId from b but not pIndex.
        /// </summary>
        public void assign(ref DartGetChestRe b)
        {
            this.ret = b.ret;
            this.awardId = b.awardId;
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
            return 256;
        }

        public void init()
        {
        }

        public static DartGetChestRe create()
        {
            DartGetChestRe obj = new DartGetChestRe();
            return obj;
        }

        /// <summary>
        /// Zero values are omitted; tag 4 marks field 1 (ret) and tag 8 marks field 2 (awardId),
        /// both with type bits 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                os.marshal1(4).marshal(ret);
            }

            // 2: int awardId
            if (awardId != 0)
            {
                os.marshal1(8).marshal(awardId);
            }

            // Field 62 carries pIndex: 62<<2 = 248.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // A zero tag ends the record.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() is empty, so fields missing from the stream are not cleared.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: tag 4 splits into id 1 and type 0, so the next value is read into ret.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 2:
                        awardId = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Ids with no case here are consumed by unmarshalSkipVar using the type bits,
                    // which keeps the stream aligned on the next tag.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
