/*
 * Carries a list of spell ids and converts it to and from a tagged OctetsStream record. The list
 * is field 1, sent as a type-3 container: an element-type byte, a count and then each int. pIndex
 * is field 62. unmarshal starts from a new list from init and fills it only when the container's
 * element-type byte describes plain ints; otherwise it skips the field. A null or empty list is
 * not written and comes back as an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellSetChecked : IBean
        {
                public const int BEAN_TYPE = 668;
                public int pIndex;
                public List<int> spellsId;
                /// <summary>
                /// Copies the collection into a new list, so the caller's collection is not shared;
                /// null gives an empty list.
                /// </summary>
                public SpellSetChecked(ICollection<int> spellsId)
                {
                        this.spellsId = new List<int>();
                        if (spellsId != null)
                        {
                                this.spellsId.AddRange(spellsId);
                        }
                }
                public SpellSetChecked()
                {
                        spellsId = new List<int>();
                }
                /// <summary>
                /// Clears the existing list object in place; pIndex is kept.
                /// </summary>
                public void  reset()
                {
                        spellsId.Clear();
                }
                /// <summary>
                /// Copies b's elements, not its list reference; pIndex is not copied.
                /// </summary>
                public void  assign(ref SpellSetChecked b)
                {
                        spellsId.Clear();
                        if (b.spellsId != null)
                        {
                                spellsId.AddRange(b.spellsId);
                        }
                }
                public int Type()
                {
                        return SpellSetChecked.BEAN_TYPE;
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
                /// Replaces rather than clears the list, so a reference to the old list kept by a
                /// caller is detached after unmarshal.
                /// </summary>
                public void init()
                {
                        spellsId = new List<int>();
                }
                public static SpellSetChecked create()
                {
                        SpellSetChecked spellSetChecked = new SpellSetChecked();
                        return spellSetChecked;
                }
                public OctetsStream marshal(OctetsStream s)
                {
                        // Example: an empty list writes nothing here, so the whole record is just
                        // the closing 0 when pIndex is also 0.
                        if (spellsId != null && spellsId.Count > 0)
                        {
                                // 1792 is 0x0700. Its high byte 0x07 = field 1 shifted left by 2
                                // plus type 3, and its low byte 0 is the element-type byte the
                                // reader expects. Example: [4, 8, 15] writes those two bytes,
                                // count 3, then 4, 8 and 15.
                                s.marshal2(1792).marshalUInt(spellsId.Count);
                                for (int i = 0; i < spellsId.Count; i++)
                                {
                                        s.marshal(spellsId[i]);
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
                                                // The list is emptied first, so a repeated field 1
                                                // replaces earlier contents instead of adding to
                                                // them.
                                                spellsId.Clear();
                                                // A field 1 without type 3 is not a container; it is
                                                // skipped and the list stays empty.
                                                if (type2 != 3)
                                                {
                                                        s.unmarshalSkipVar(type2);
                                                }
                                                else
                                                {
                                                        int t = s.unmarshalUInt1();
                                                        // A descriptor with any bit above the low three set
                                                        // does not describe plain ints, so the container is
                                                        // skipped whole.
                                                        if (t >> 3 != 0)
                                                        {
                                                                s.unmarshalSkipVarSub(t);
                                                        }
                                                        else
                                                        {
                                                                // The low three bits choose the int encoding that
                                                                // unmarshalIntKV applies to each element.
                                                                t &= 7;
                                                                int __n = s.unmarshalUInt();
                                                                // The reserve is capped at 65536 so that a large
                                                                // count from the stream does not allocate that much
                                                                // at once. Add can still grow the list further, and
                                                                // a count of 0 reads nothing.
                                                                spellsId.Capacity = ((__n < 65536) ? __n : 65536);
                                                                while (__n > 0)
                                                                {
                                                                        spellsId.Add(s.unmarshalIntKV(t));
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
