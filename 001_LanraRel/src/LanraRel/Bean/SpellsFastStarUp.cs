/*
 * Carries a list of spell ids and converts it to and from a tagged OctetsStream record. The list
 * is field 1, written as a type-3 container: an element-type byte, a count and then each int.
 * pIndex is field 62. Before reading, unmarshal gets a fresh list from init and fills it only when
 * the element-type byte describes plain ints; otherwise the field is skipped. A null or empty list
 * is not written and decodes back as empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellsFastStarUp : IBean
        {
                public const int BEAN_TYPE = 673;
                public int pIndex;
                public List<int> spellIds;
                /// <summary>
                /// The ids are copied into a new list, so the caller's collection is not shared;
                /// null gives an empty list.
                /// </summary>
                public SpellsFastStarUp(ICollection<int> spellIds)
                {
                        this.spellIds = new List<int>();
                        if (spellIds != null)
                        {
                                this.spellIds.AddRange(spellIds);
                        }
                }
                public SpellsFastStarUp()
                {
                        spellIds = new List<int>();
                }
                /// <summary>
                /// Clears the list in place; pIndex is not changed.
                /// </summary>
                public void  reset()
                {
                        spellIds.Clear();
                }
                /// <summary>
                /// Copies b's ids into this bean's own list; pIndex is not copied.
                /// </summary>
                public void  assign(ref SpellsFastStarUp b)
                {
                        spellIds.Clear();
                        if (b.spellIds != null)
                        {
                                spellIds.AddRange(b.spellIds);
                        }
                }
                public int Type()
                {
                        return SpellsFastStarUp.BEAN_TYPE;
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
                /// A new list on each call means a reference taken before unmarshal still holds the
                /// old ids.
                /// </summary>
                public void init()
                {
                        spellIds = new List<int>();
                }
                public static SpellsFastStarUp create()
                {
                        SpellsFastStarUp spellsFastStarUp = new SpellsFastStarUp();
                        return spellsFastStarUp;
                }
                public OctetsStream marshal(OctetsStream s)
                {
                        // A null or empty list writes nothing, and the reader then keeps the empty
                        // list from init.
                        if (spellIds != null && spellIds.Count > 0)
                        {
                                // 1792 is 0x0700. Its high byte 0x07 = field 1 shifted left by 2
                                // plus type 3, and its low byte 0 is the element-type byte for
                                // plain ints. Example: [2, 5] writes those bytes, count 2, then 2
                                // and 5.
                                s.marshal2(1792).marshalUInt(spellIds.Count);
                                for (int i = 0; i < spellIds.Count; i++)
                                {
                                        s.marshal(spellIds[i]);
                                }
                        }
                        if (pIndex != 0)
                        {
                                s.marshal1(248).marshal(pIndex);
                        }
                        // The zero byte closes the record.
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
                                                // Clearing here makes a repeated field 1 replace the
                                                // earlier ids rather than append to them.
                                                spellIds.Clear();
                                                // A field 1 with type bits other than 3 is not a
                                                // container; it is skipped and the list is left
                                                // empty.
                                                if (type2 != 3)
                                                {
                                                        s.unmarshalSkipVar(type2);
                                                }
                                                else
                                                {
                                                        int t = s.unmarshalUInt1();
                                                        // A descriptor with bits set above the low three is
                                                        // not a plain-int element type, so the whole
                                                        // container is skipped.
                                                        if (t >> 3 != 0)
                                                        {
                                                                s.unmarshalSkipVarSub(t);
                                                        }
                                                        else
                                                        {
                                                                // The low three bits give the int encoding used for
                                                                // every element.
                                                                t &= 7;
                                                                int __n = s.unmarshalUInt();
                                                                // The reserve is capped at 65536 so that a large
                                                                // count read from the stream does not allocate up
                                                                // front. The list still grows past the cap as
                                                                // elements are added, and a count of 0 reads
                                                                // nothing.
                                                                spellIds.Capacity = ((__n < 65536) ? __n : 65536);
                                                                while (__n > 0)
                                                                {
                                                                        spellIds.Add(s.unmarshalIntKV(t));
                                                                        __n--;
                                                                }
                                                        }
                                                }
                                                break;
                                        case 62:
                                                pIndex = s.unmarshalInt(type2);
                                                break;
                                        default:
                                                // Unknown fields are skipped by their type bits.
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
