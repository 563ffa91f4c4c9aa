/*
 * Carries no fields but the optional pIndex: marshal writes field 62 when pIndex is nonzero and
 * then the closing 0 byte. unmarshal reads tags until that 0, keeps field 62 and skips any other
 * field number. reset(), assign() and init() do nothing.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomRoleReady : IBean
    {
        public const int BEAN_TYPE = 120050;
        public int pIndex;

        public RoomRoleReady()
        {
        }

        public void reset()
        {
        }

        public void assign(ref RoomRoleReady b)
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

        public static RoomRoleReady create()
        {
            RoomRoleReady r = new RoomRoleReady();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            // With pIndex zero the whole encoding is this single 0 byte.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 248 decodes as 248 >> 2 = 62 with wire type 248 & 3 = 0, which selects
                // pIndex.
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
