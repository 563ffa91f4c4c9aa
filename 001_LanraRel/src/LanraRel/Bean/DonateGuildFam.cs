/*
 * Carries a gateId plus pIndex and encodes them as tagged fields in an OctetsStream ended by a
 * zero byte. gateId is field 1 and pIndex is field 62, each written only when nonzero. unmarshal
 * loops over tags until the zero byte and skips any unknown id by its type bits.
 */
using System;

namespace LanraRel.Bean
{
    public class DonateGuildFam : IBean
    {
        public const int BEAN_TYPE = 2004;

        public int pIndex;
        public int gateId;

        public DonateGuildFam(int gateId)
        {
            this.gateId = gateId;
        }

        public DonateGuildFam()
        {
        }

        /// <summary>
        /// Zeroes gateId; pIndex is unchanged.
        /// </summary>
        public void reset()
        {
            this.gateId = 0;
        }

        /// <summary>
        /// Copies gateId only.
        /// </summary>
        public void assign(ref DonateGuildFam b)
        {
            this.gateId = b.gateId;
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

        public static DonateGuildFam create()
        {
            DonateGuildFam obj = new DonateGuildFam();
            return obj;
        }

        /// <summary>
        /// Zero gateId is not emitted. Tag 4 = field 1, type 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int gateId
            if (gateId != 0)
            {
                os.marshal1(4).marshal(gateId);
            }

            // Tag 248 = 62<<2 for pIndex.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // Closing zero byte.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() is empty, so an absent gateId keeps its prior value.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: byte 4 gives id 1, type 0, so it is read into gateId.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        gateId = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Unknown ids are skipped according to the type bits.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
