/*
 * Carries a reply made of onSelf, ret, appearanceVersion, petVersion and a list of spell ints, and
 * converts it to and from a tagged OctetsStream record. These are fields 1 to 5 in that order, and
 * pIndex is field 62. Each scalar is written as a tag byte plus its value, and only when it is
 * non-zero or true. The list is written as a type-3 container: an element-type byte, a count and
 * the elements. unmarshal loops over tag bytes until the zero terminator. Only the list is renewed
 * before reading, so on a reused instance the scalar fields keep old values unless the stream
 * carries them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellDeployRe : IBean
        {
                public const int BEAN_TYPE = 670;
                public int pIndex;
                public bool onSelf;
                public int ret;
                public int appearanceVersion;
                public int petVersion;
                public List<int> spells;
                /// <summary>
                /// Copies the collection into a new list, so the caller's collection is not shared;
                /// null gives an empty list. pIndex stays 0.
                /// </summary>
                public SpellDeployRe(bool onSelf, int ret, int appearanceVersion, int petVersion, ICollection<int> spells)
                {
                        this.onSelf = onSelf;
                        this.ret = ret;
                        this.appearanceVersion = appearanceVersion;
                        this.petVersion = petVersion;
                        this.spells = new List<int>();
                        if (spells != null)
                        {
                                this.spells.AddRange(spells);
                        }
                }
                public SpellDeployRe()
                {
                        spells = new List<int>();
                }
                /// <summary>
                /// Zeroes the four scalars and clears the existing list object in place; pIndex is
                /// left alone.
                /// </summary>
                public void  reset()
                {
                        onSelf = false;
                        ret = 0;
                        appearanceVersion = 0;
                        petVersion = 0;
                        spells.Clear();
                }
                /// <summary>
                /// Copies the scalars and b's list elements; this bean keeps its own list object,
                /// and pIndex is not copied.
                /// </summary>
                public void  assign(ref SpellDeployRe b)
                {
                        onSelf = b.onSelf;
                        ret = b.ret;
                        appearanceVersion = b.appearanceVersion;
                        petVersion = b.petVersion;
                        spells.Clear();
                        if (b.spells != null)
                        {
                                spells.AddRange(b.spells);
                        }
                }
                public int Type()
                {
                        return SpellDeployRe.BEAN_TYPE;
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
                /// Gives a new list on every call, so a reference to the previous list is detached
                /// from this bean after unmarshal.
                /// </summary>
                public void init()
                {
                        spells = new List<int>();
                }
                public static SpellDeployRe create()
                {
                        SpellDeployRe spellDeployRe = new SpellDeployRe();
                        return spellDeployRe;
                }
                /// <summary>
                /// Tags 4, 8, 12 and 16 are fields 1 to 4 with type 0. Example: onSelf true, ret 0
                /// and petVersion 5 writes 4, 1, 16, 5; ret and appearanceVersion are left out.
                /// </summary>
                public OctetsStream marshal(OctetsStream s)
                {
                        if (onSelf == true)
                        {
                                s.marshal1(4).marshal1(1);
                        }
                        if (ret != 0)
                        {
                                s.marshal1(8).marshal(ret);
                        }
                        if (appearanceVersion != 0)
                        {
                                s.marshal1(12).marshal(appearanceVersion);
                        }
                        if (petVersion != 0)
                        {
                                s.marshal1(16).marshal(petVersion);
                        }
                        // An empty or null list writes nothing and decodes back as the empty list
                        // that init creates.
                        if (spells != null && spells.Count > 0)
                        {
                                // 5888 is 0x1700. Its high byte 0x17 = 23 = field 5 shifted left
                                // by 2 plus type 3, and its low byte 0 is the element-type byte
                                // the reader expects for plain ints. The count then precedes the
                                // elements.
                                s.marshal2(5888).marshalUInt(spells.Count);
                                for (int i = 0; i < spells.Count; i++)
                                {
                                        s.marshal(spells[i]);
                                }
                        }
                        if (pIndex != 0)
                        {
                                s.marshal1(248).marshal(pIndex);
                        }
                        // The zero byte is the terminator that ends the unmarshal loop.
                        return s.marshal1(0);
                }

                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                // Example: flag 23 gives type2 = 3 and field 23 >> 2 = 5, which
                                // selects the list branch below.
                                int flag = s.unmarshalUInt1();
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                // Any non-zero value is read as true.
                                                onSelf = (s.unmarshalInt(type2) != 0);
                                                break;
                                        case 2:
                                                ret = s.unmarshalInt(type2);
                                                break;
                                        case 3:
                                                appearanceVersion = s.unmarshalInt(type2);
                                                break;
                                        case 4:
                                                petVersion = s.unmarshalInt(type2);
                                                break;
                                        case 5:
                                                // The list is emptied first, so a second field 5 in
                                                // the same record replaces the first rather than
                                                // appending to it.
                                                spells.Clear();
                                                // Only type 3 marks a container; any other type is
                                                // skipped and leaves the list empty.
                                                if (type2 != 3)
                                                {
                                                        s.unmarshalSkipVar(type2);
                                                }
                                                else
                                                {
                                                        int t = s.unmarshalUInt1();
                                                        // A descriptor with bits set above the low three
                                                        // does not describe plain ints, so the whole
                                                        // container is skipped.
                                                        if (t >> 3 != 0)
                                                        {
                                                                s.unmarshalSkipVarSub(t);
                                                        }
                                                        else
                                                        {
                                                                // The remaining three bits give the int encoding
                                                                // applied to each element.
                                                                t &= 7;
                                                                int __n = s.unmarshalUInt();
                                                                // The reserve is capped at 65536 so that a huge
                                                                // count does not allocate up front. The list can
                                                                // still grow beyond the cap, and a count of 0 reads
                                                                // nothing.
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
                                        default:
                                                // Unknown field numbers are skipped by their type
                                                // bits, so a record with extra fields still decodes.
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
