/*
 * Holds one timeout value and converts it to and from an OctetsStream as tagged field 1, with
 * optional field 62 for pIndex and a closing 0 byte. Zero values are not written, and unmarshal
 * reads tags until the 0.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomTimeOut : IBean
    {
        public const int BEAN_TYPE = 120075;
        /// <summary>
        /// Field 62, sent only when nonzero. reset() and assign() leave it unchanged.
        /// </summary>
        public int pIndex;
        public int timeOutMs;  // var, 暂定毫秒ms

        public RoomTimeOut(int timeOutMs)
        {
            this.timeOutMs = timeOutMs;
        }

        public RoomTimeOut()
        {
        }

        public void reset()
        {
            this.timeOutMs = 0;
        }

        public void assign(ref RoomTimeOut b)
        {
            this.timeOutMs = b.timeOutMs;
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

        public static RoomTimeOut create()
        {
            RoomTimeOut r = new RoomTimeOut();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // A timeOutMs of 0 is omitted; any other value, negative ones included, is written
            // after tag (1 << 2) + 0 = 4.
            if (timeOutMs != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.timeOutMs);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() does nothing here, so when field 1 is absent, timeOutMs keeps its previous
            // value rather than being set to 0.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 4 gives field 4 >> 2 = 1 and wire type 4 & 3 = 0. Unknown field numbers are
                // skipped, so extra fields from the sender do not break decoding.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.timeOutMs = s.unmarshalInt(type);  // var
                        break;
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
