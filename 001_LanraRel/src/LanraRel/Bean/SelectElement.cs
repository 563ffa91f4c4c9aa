/*
 * Holds one element type and converts it to and from an OctetsStream as tagged field 1, with
 * optional field 62 for pIndex and a closing 0 byte. Only nonzero values are written after a tag
 * byte (field number << 2, wire type 0), and unmarshal reads tags until the 0 byte.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class SelectElement : IBean
    {
        public const int BEAN_TYPE = 121002;
        /// <summary>
        /// Field 62, written only when nonzero. reset() and assign() do not touch it.
        /// </summary>
        public int pIndex;
        public int elementType;  // var, 选择的元素类型

        public SelectElement(int elementType)
        {
            this.elementType = elementType;
        }

        public SelectElement()
        {
        }

        public void reset()
        {
            this.elementType = 0;
        }

        public void assign(ref SelectElement b)
        {
            this.elementType = b.elementType;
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

        public static SelectElement create()
        {
            SelectElement r = new SelectElement();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // An elementType of 0 is omitted, so a reader sees 0 only if its object already held
            // 0.
            if (elementType != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.elementType);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() does nothing here, so an absent field 1 leaves elementType as it was before
            // decoding.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 4 gives field 4 >> 2 = 1 and wire type 0. Other numbers except 62 and the
                // closing 0 are skipped.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.elementType = s.unmarshalInt(type);  // var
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
