/*
 * Holds an element type, a tier and a skill id, and converts them to and from an OctetsStream as
 * tagged fields 1 to 3, plus optional field 62 for pIndex and a closing 0 byte. marshal writes
 * only nonzero values, each after a tag byte (field number << 2, wire type 0), and unmarshal reads
 * tags until that 0 and sets the matching field.
 */
using System;

using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    public class SelectSkill : IBean
    {
        public const int BEAN_TYPE = 121004;
        /// <summary>
        /// Field 62, written only when nonzero. reset() and assign() do not touch it.
        /// </summary>
        public int pIndex;
        public int elementType;  // var, 元素类型(-1表示取消装配该槽位上击身技能)
        public int elementTier;  // var, 角色拥有这种元素的最高阶(用于校验)
        public int runeSkill;  // var, 角色拥有这种元素的最高阶的符文技能ID

        public SelectSkill(int elementType, int elementTier, int runeSkill)
        {
            this.elementType = elementType;
            this.elementTier = elementTier;
            this.runeSkill = runeSkill;
        }

        public SelectSkill()
        {
        }

        public void reset()
        {
            this.elementType = 0;
            this.elementTier = 0;
            this.runeSkill = 0;
        }

        public void assign(ref SelectSkill b)
        {
            this.elementType = b.elementType;
            this.elementTier = b.elementTier;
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

        public static SelectSkill create()
        {
            SelectSkill r = new SelectSkill();
            return r;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Only 0 is left out: an elementType of -1 is nonzero, so it is written after tag 4
            // like any other value.
            if (elementType != 0) {
                s.marshal1((1 << 2) + 0)  // 1,var,
                    .marshal(this.elementType);  // var
            }
            if (elementTier != 0) {
                s.marshal1((2 << 2) + 0)  // 2,var,
                    .marshal(this.elementTier);  // var
            }
            if (runeSkill != 0) {
                // Tag (3 << 2) + 0 = 12.
                s.marshal1((3 << 2) + 0)  // 3,var,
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
            // init() resets nothing, so any of the three fields missing from the stream keeps its
            // previous value on a reused object.
            init();
            for (;;) {
                int tag = s.unmarshalUInt1();
                int type = tag & 3;  // type = tag % 4
                // Tag 12 gives field 12 >> 2 = 3 (runeSkill) and wire type 0.
                switch (tag >> 2) {
                    case 0:
                        return s;
                    case 1:
                        this.elementType = s.unmarshalInt(type);  // var
                        break;
                    case 2:
                        this.elementTier = s.unmarshalInt(type);  // var
                        break;
                    case 3:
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
