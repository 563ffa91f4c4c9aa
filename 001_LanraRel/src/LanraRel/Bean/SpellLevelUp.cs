/*
 * Carries a single spell id and converts it to and from a tagged OctetsStream record. spellId is
 * field 1, written as tag byte 4 and its value. pIndex is field 62 with tag byte 248. Each is
 * written only when it is non-zero, and a zero byte closes the record. unmarshal reads tags until
 * that zero byte.
 */
using System;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellLevelUp : IBean
        {
                public const int BEAN_TYPE = 662;
                public int pIndex;
                public int spellId;
                /// <summary>
                /// Sets spellId only; pIndex stays 0.
                /// </summary>
                public SpellLevelUp(int spellId)
                {
                        this.spellId = spellId;
                }
                public SpellLevelUp()
                {
                }
                /// <summary>
                /// Zeroes spellId; pIndex is kept.
                /// </summary>
                public void  reset()
                {
                        spellId = 0;
                }
                /// <summary>
                /// Copies only spellId from b.
                /// </summary>
                public void  assign(ref SpellLevelUp b)
                {
                        spellId = b.spellId;
                }
                public int Type()
                {
                        return SpellLevelUp.BEAN_TYPE;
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
                public void init()
                {
                }
                public static SpellLevelUp create()
                {
                        SpellLevelUp spellLevelUp = new SpellLevelUp();
                        return spellLevelUp;
                }
                /// <summary>
                /// Example: spellId 30 and pIndex 0 writes 4, 30, 0. A spellId of 0 writes just the
                /// closing 0.
                /// </summary>
                public OctetsStream marshal(OctetsStream s)
                {
                        if (spellId != 0)
                        {
                                s.marshal1(4).marshal(spellId);
                        }
                        if (pIndex != 0)
                        {
                                s.marshal1(248).marshal(pIndex);
                        }
                        return s.marshal1(0);
                }

                /// <summary>
                /// init is empty, so on a reused instance spellId keeps its old value when the
                /// stream does not carry field 1.
                /// </summary>
                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                // The field number is the flag shifted right by two, and the low
                                // two bits say how unmarshalInt reads the value.
                                int flag = s.unmarshalUInt1();
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                spellId = s.unmarshalInt(type2);
                                                break;
                                        case 62:
                                                pIndex = s.unmarshalInt(type2);
                                                break;
                                        // Unknown fields are skipped by their type bits, so the
                                        // loop can go on to the terminator.
                                        default:
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
