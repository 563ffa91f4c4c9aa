/*
 * Carries a result code ret plus pIndex as tagged fields in an OctetsStream ended by a zero byte.
 * ret is field 1 and pIndex is field 62, both written only when nonzero. unmarshal loops over
 * tags, sets these two fields and skips all other ids by their type bits.
 */
using System;

namespace LanraRel.Bean
{
    public class DissolveGuildRe : IBean
    {
        public const int BEAN_TYPE = 286;

        public int pIndex;
        public int ret;

        public DissolveGuildRe(int ret)
        {
            this.ret = ret;
        }

        public DissolveGuildRe()
        {
        }

        /// <summary>
        /// Resets ret to zero; pIndex is not reset.
        /// </summary>
        public void reset()
        {
            this.ret = 0;
        }

        /// <summary>
        /// Copies ret from b, not pIndex.
        /// </summary>
        public void assign(ref DissolveGuildRe b)
        {
            this.ret = b.ret;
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

        public static DissolveGuildRe create()
        {
            DissolveGuildRe obj = new DissolveGuildRe();
            return obj;
        }

        /// <summary>
        /// A zero ret is omitted. Tag 4 is field 1 with type bits 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // 1: int ret
            if (ret != 0)
            {
                os.marshal1(4).marshal(ret);
            }

            // pIndex under field 62, tag 248.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            // The zero byte ends the record.
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() does not clear ret, so an absent ret keeps its earlier value.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: tag 4 gives id 1, so the value goes to ret.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 1:
                        ret = os.unmarshalInt(type);
                        break;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Other ids are skipped by type so the loop stays on tag boundaries.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
