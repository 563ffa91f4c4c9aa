/*
 * Holds a single result code and converts it to and from an OctetsStream as tagged field 1, with
 * optional field 62 for pIndex and a closing 0 byte. Zero values are not written, and unmarshal
 * reads tags until the 0 byte.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class SelectElementRe : IBean
    {
        public const int BEAN_TYPE = 121003;
        /// <summary>
        /// Field 62, sent only when nonzero. reset() and assign() leave it unchanged.
        /// </summary>
        public int pIndex;
        public int ret;  // var, 0 成功 1 角色未拥有该元素

        public SelectElementRe(int ret)
        {
            this.ret = ret;
        }

        public SelectElementRe()
        {
        }

        public void reset()
        {
            this.ret = 0;
        }

        public void assign(ref SelectElementRe b)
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

        public static SelectElementRe create()
        {
            SelectElementRe r = new SelectElementRe();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // A ret of 0 is not written, so a zero reply with pIndex 0 encodes as just the closing
            // 0 byte.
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
            // init() clears nothing, so when field 1 is missing, ret keeps the value the object
            // held before decoding.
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
