/*
 * Holds a tier and a skill id and converts them to and from an OctetsStream as tagged fields 1 and
 * 2, plus optional field 62 for pIndex and a closing 0 byte. marshal writes only nonzero values,
 * each after a tag byte (field number << 2, wire type 0), and unmarshal reads tags until the 0
 * byte.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class RuneInfo : IBean
    {
        public const int BEAN_TYPE = 121008;
        /// <summary>
        /// Field 62, written only when nonzero. Neither reset() nor assign() touches it.
        /// </summary>
        public int pIndex;
        public int tier;  // var, 元素的阶
        public int runeSkill;  // var, 符文技能id

        public RuneInfo(int tier, int runeSkill)
        {
            this.tier = tier;
            this.runeSkill = runeSkill;
        }

        public RuneInfo()
        {
        }

        public void reset()
        {
            this.tier = 0;
            this.runeSkill = 0;
        }

        public void assign(ref RuneInfo b)
        {
            this.tier = b.tier;
            this.runeSkill = b.runeSkill;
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

        public static RuneInfo create()
        {
            RuneInfo r = new RuneInfo();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (tier != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.tier);  // var
            }
            if (runeSkill != 0) {
                // Tag (2 << 2) + 0 = 8. If both tier and runeSkill are 0 and pIndex is 0, only the
                // closing byte is written.
                s.marshal1((2 << 2) + 0)  // 2,var,
                    .marshal(this.runeSkill);  // var
            }

            if (pIndex != 0) {
                s.marshal1((62 << 2) + 0)
                    .marshal(pIndex);
            }
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            // init() resets nothing, so any field missing from the stream keeps its earlier value
            // on a reused object.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 8 gives field 8 >> 2 = 2 (runeSkill) and wire type 0.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.tier = s.unmarshalInt(type);  // var
                        break;
                    case 2:
                        this.runeSkill = s.unmarshalInt(type);  // var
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
