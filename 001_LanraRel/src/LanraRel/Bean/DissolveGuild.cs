/*
 * Carries no payload fields; only pIndex is encoded, as tagged field 62, followed by the zero end
 * byte. unmarshal reads tags until that byte, keeps field 62 and skips any other id by its type
 * bits.
 */
using System;

namespace LanraRel.Bean
{
    public class DissolveGuild : IBean
    {
        public const int BEAN_TYPE = 285;

        public int pIndex;

        public DissolveGuild()
        {
        }

        /// <summary>
        /// No payload fields to clear; pIndex is kept.
        /// </summary>
        public void reset()
        {
        }

        /// <summary>
        /// Nothing to copy, since pIndex is not part of assignment.
        /// </summary>
        public void assign(ref DissolveGuild b)
        {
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

        public static DissolveGuild create()
        {
            DissolveGuild obj = new DissolveGuild();
            return obj;
        }

        /// <summary>
        /// With pIndex zero the whole encoding is the single terminating zero byte.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            // Tag 248 = 62<<2.
            if (pIndex != 0)
            {
                os.marshal1(248).marshal(pIndex);
            }

            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            // init() does nothing in this class.
            init();

            while (true)
            {
                int num = os.unmarshalUInt1();
                // Example: byte 248 gives id 62 and type 0.
                int type = num & 3;

                switch (num >> 2)
                {
                    case 0:
                        return os;

                    case 62:
                        pIndex = os.unmarshalInt(type);
                        break;

                    // Every id other than 62 is skipped by its type.
                    default:
                        os.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
