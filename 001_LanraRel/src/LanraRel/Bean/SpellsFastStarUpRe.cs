/*
 * Carries a ret value and a list of spell ids, and converts them to and from a tagged OctetsStream
 * record. ret is field 1, written as tag byte 4 and its value when non-zero. The ids are field 2,
 * written as a type-3 container with an element-type byte, a count and the elements. pIndex is
 * field 62. unmarshal gets a new list from init and reads tags until a zero byte, but ret keeps
 * its prior value on a reused instance unless the stream carries it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellsFastStarUpRe : IBean
        {
                public const int BEAN_TYPE = 674;
                public int pIndex;
                public int ret;
                public List<int> spellIds;
                /// <summary>
                /// Sets ret and copies the ids into a new list; null gives an empty list, and
                /// pIndex stays 0.
                /// </summary>
                public SpellsFastStarUpRe(int ret, ICollection<int> spellIds)
                {
                        this.ret = ret;
                        this.spellIds = new List<int>();
                        if (spellIds != null)
                        {
                                this.spellIds.AddRange(spellIds);
                        }
                }
                public SpellsFastStarUpRe()
                {
                        spellIds = new List<int>();
                }
                /// <summary>
                /// Zeroes ret and clears the existing list object; pIndex is kept.
                /// </summary>
                public void  reset()
                {
                        ret = 0;
                        spellIds.Clear();
                }
                /// <summary>
                /// Copies ret and b's elements; this bean keeps its own list object, and pIndex is
                /// not copied.
                /// </summary>
                public void  assign(ref SpellsFastStarUpRe b)
                {
                        ret = b.ret;
                        spellIds.Clear();
                        if (b.spellIds != null)
                        {
                                spellIds.AddRange(b.spellIds);
                        }
                }
                public int Type()
                {
                        return SpellsFastStarUpRe.BEAN_TYPE;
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
                /// Replaces the list, so a reference held from before unmarshal is detached from
                /// this bean.
                /// </summary>
                public void init()
                {
                        spellIds = new List<int>();
                }
                public static SpellsFastStarUpRe create()
                {
                        SpellsFastStarUpRe spellsFastStarUpRe = new SpellsFastStarUpRe();
                        return spellsFastStarUpRe;
                }
                /// <summary>
                /// Example: ret 0 with ids [3] writes the two container bytes, count 1, value 3,
                /// then 0; ret is left out.
                /// </summary>
                public OctetsStream marshal(OctetsStream s)
                {
                        if (ret != 0)
                        {
                                s.marshal1(4).marshal(ret);
                        }
                        // A null or empty list writes nothing and decodes back as the empty list
                        // from init.
                        if (spellIds != null && spellIds.Count > 0)
                        {
                                // 2816 is 0x0B00. Its high byte 0x0B = 11 = field 2 shifted left
                                // by 2 plus type 3, and its low byte 0 is the element-type byte
                                // the reader checks for plain ints.
                                s.marshal2(2816).marshalUInt(spellIds.Count);
                                for (int i = 0; i < spellIds.Count; i++)
                                {
                                        s.marshal(spellIds[i]);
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
                                // Example: flag 11 gives type2 3 and field 11 >> 2 = 2, which
                                // selects the list branch.
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                ret = s.unmarshalInt(type2);
                                                break;
                                        case 2:
                                                // Emptying first makes a repeated field 2 replace
                                                // earlier ids rather than add to them.
                                                spellIds.Clear();
                                                // Only type 3 marks a container; any other type is
                                                // skipped and leaves the list empty.
                                                if (type2 != 3)
                                                {
                                                        s.unmarshalSkipVar(type2);
                                                }
                                                else
                                                {
                                                        int t = s.unmarshalUInt1();
                                                        // A descriptor with any bit above the low three set
                                                        // does not describe plain ints, so the container is
                                                        // skipped as a whole.
                                                        if (t >> 3 != 0)
                                                        {
                                                                s.unmarshalSkipVarSub(t);
                                                        }
                                                        else
                                                        {
                                                                // The low three bits select the int encoding that
                                                                // unmarshalIntKV applies to each element.
                                                                t &= 7;
                                                                int __n = s.unmarshalUInt();
                                                                // The reserve is capped at 65536 so that a large
                                                                // count does not allocate up front. The list can
                                                                // grow past the cap as elements are added, and a
                                                                // count of 0 adds nothing.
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
                                                // Unknown fields are skipped by their type bits, so
                                                // a record with extra fields still decodes.
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
