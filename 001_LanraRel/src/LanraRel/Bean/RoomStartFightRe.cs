/*
 * Holds a single result code for a start-fight reply and converts it to and from an OctetsStream
 * as tagged field 1, with optional field 62 for pIndex and a closing 0 byte. Only nonzero values
 * are written, and unmarshal reads tags until the 0.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RoomStartFightRe : IBean
    {
        public const int BEAN_TYPE = 120055;
        /// <summary>
        /// Field 62, written only when nonzero. reset() and assign() do not change it.
        /// </summary>
        public int pIndex;
        public int ret;  // var, 0 成功 1 失败 2 未准备 3 队员有人不是最新数据

        public RoomStartFightRe(int ret)
        {
            this.ret = ret;
        }

        public RoomStartFightRe()
        {
        }

        public void reset()
        {
            this.ret = 0;
        }

        public void assign(ref RoomStartFightRe b)
        {
            this.ret = b.ret;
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

        public static RoomStartFightRe create()
        {
            RoomStartFightRe r = new RoomStartFightRe();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // A ret of 0 is left out, so with pIndex also 0 the reply encodes as the single 0
            // byte.
            if (ret != 0) {
                // Tag (1 << 2) + 0 = 4: field 1, wire type 0.
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.ret);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() clears nothing, so if field 1 is absent, ret keeps the value this object held
            // before decoding.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.ret = s.unmarshalInt(type);  // var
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
