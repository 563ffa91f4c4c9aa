/*
 * Carries an onSelf flag and a list of spell ints, and converts them to and from a tagged
 * OctetsStream record. onSelf is field 1 and pIndex is field 62. The list is field 2 with type 3:
 * marshal writes an element-type byte, a count and then each int. unmarshal fills the list only
 * when that element-type byte describes plain ints; otherwise it skips the whole field. Before
 * reading, unmarshal gets a fresh list from init, but onSelf keeps its prior value unless the
 * stream sets it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellDeploy : IBean
        {
                public const int BEAN_TYPE = 669;
                public int pIndex;
                public bool onSelf;
                public List<int> spells;
                /// <summary>
                /// The elements are copied into a new list, so later changes to the caller's
                /// collection do not show here. A null collection gives an empty list.
                /// </summary>
                public SpellDeploy(bool onSelf, ICollection<int> spells)
                {
                        this.onSelf = onSelf;
                        this.spells = new List<int>();
                        if (spells != null)
                        {
                                this.spells.AddRange(spells);
                        }
                }
                public SpellDeploy()
                {
                        spells = new List<int>();
                }
                /// <summary>
                /// Clears the existing list object rather than replacing it, and leaves pIndex
                /// unchanged.
                /// </summary>
                public void  reset()
                {
                        onSelf = false;
                        spells.Clear();
                }
                /// <summary>
                /// Copies b's elements, not its list reference, so the two beans do not share a
                /// list afterwards. pIndex is not copied.
                /// </summary>
                public void  assign(ref SpellDeploy b)
                {
                        onSelf = b.onSelf;
                        spells.Clear();
                        if (b.spells != null)
                        {
                                spells.AddRange(b.spells);
                        }
                }
                public int Type()
                {
                        return SpellDeploy.BEAN_TYPE;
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
                //设置用户自己定义的数据
                public void  setPIndex(int pIndex)
                {
                        this.pIndex = pIndex;
                }
                public int maxSize()
                {
                        return 256;
                }
                /// <summary>
                /// Replaces the list instead of clearing it. A reference to the old list taken
                /// before unmarshal therefore keeps its old contents.
                /// </summary>
                public void init()
                {
                        spells = new List<int>();
                }
                public static SpellDeploy create()
                {
                        SpellDeploy spellDeploy = new SpellDeploy();
                        return spellDeploy;
                }
                public OctetsStream marshal(OctetsStream s)
                {
                        // true is written as tag 4 followed by the byte 1; false is not written.
                        if (onSelf == true)
                        {
                                s.marshal1(4).marshal1(1);
                        }
                        // A null or empty list writes nothing; the reader then ends up with the
                        // empty list made by init.
                        if (spells != null && spells.Count > 0)
                        {
                                // 2816 is 0x0B00. Its high byte 0x0B = 11 = field 2 shifted left
                                // by 2 plus type 3, and its low byte 0 is the element-type byte
                                // that unmarshal checks. Example: spells [7, 9] writes those two
                                // bytes, count 2, then 7 and 9.
                                s.marshal2(2816).marshalUInt(spells.Count);
                                for (int i = 0; i < spells.Count; i++)
                                {
                                        s.marshal(spells[i]);
                                }
                        }
                        if (pIndex != 0)
                        {
                                s.marshal1(248).marshal(pIndex);
                        }
                        // The zero byte ends the record.
                        return s.marshal1(0);
                }

                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                int flag = s.unmarshalUInt1();
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                onSelf = (s.unmarshalInt(type2) != 0);
                                                break;
                                        case 2:
                                                // Clearing here means that if field 2 appears twice
                                                // in one record, the last copy wins instead of both
                                                // being appended.
                                                spells.Clear();
                                                // A field 2 whose type bits are not 3 is not a
                                                // container, so it is skipped and the list stays
                                                // empty.
                                                if (type2 != 3)
                                                {
                                                        s.unmarshalSkipVar(type2);
                                                }
                                                else
                                                {
                                                        int t = s.unmarshalUInt1();
                                                        // If any bit above the low three is set, the
                                                        // descriptor is not a plain-int element type. In
                                                        // that case the whole container is skipped rather
                                                        // than read.
                                                        if (t >> 3 != 0)
                                                        {
                                                                s.unmarshalSkipVarSub(t);
                                                        }
                                                        else
                                                        {
                                                                // The low three bits pick the int encoding that
                                                                // unmarshalIntKV uses for every element.
                                                                t &= 7;
                                                                int __n = s.unmarshalUInt();
                                                                // The reserve is capped at 65536, so a large count
                                                                // read from the stream does not allocate that much
                                                                // up front; Add still grows the list past the cap. A
                                                                // count of 0 reserves nothing and reads no elements.
                                                                spells.Capacity = ((__n < 65536) ? __n : 65536);
                                                                while (__n > 0)
                                                                {
                                                                        spells.Add(s.unmarshalIntKV(t));
                                                                        __n--;
                                                                }
                                                        }
                                                }
                                                break;
                                        case 62:
                                                pIndex = s.unmarshalInt(type2);
                                                break;
                                        // Unknown fields are skipped by their type bits, so newer
                                        // records still decode.
                                        default:
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
