/*
 * Carries no fields but pIndex: marshal writes field 62 when pIndex is nonzero, then the closing 0
 * byte. unmarshal reads tags until that 0, keeps field 62 and skips every other field through
 * unmarshalSkipVar. reset(), assign() and init() are empty.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomStartFight : IBean
    {
        public const int BEAN_TYPE = 120054;
        public int pIndex;

        public RoomStartFight()
        {
        }

        public void reset()
        {
        }

        public void assign(ref RoomStartFight b)
        {
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;  // return  0 if no such re-bean
        }

        public int initSize()
        {
            return 64;  // optimized initial capacity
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
            return 256;  // MAXSIZE
        }

        public void init()
        {
        }

        public static RoomStartFight create()
        {
            RoomStartFight r = new RoomStartFight();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            // The closing 0 byte; when pIndex is zero it is the entire encoding.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 248 gives field 248 >> 2 = 62 and wire type 0.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 62:
                        this.pIndex= s.unmarshalInt(type);
                        break;
                    default:
                        s.unmarshalSkipVar(type);  // skip unknown field
                        break;
                }
            }
        }
    }
}
