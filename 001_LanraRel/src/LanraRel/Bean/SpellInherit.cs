/*
 * Carries a source spell id and a target spell id, and converts them to and from a tagged
 * OctetsStream record. spellFromId is field 1 with tag byte 4, spellToId is field 2 with tag 8,
 * and pIndex is field 62 with tag 248. A field is written only when it is non-zero. unmarshal
 * reads tag bytes until a zero byte and stores each value by field number, skipping numbers it
 * does not know.
 */
using System;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellInherit : IBean
        {
                public const int BEAN_TYPE = 666;
                public int pIndex;
                public int spellFromId;
                public int spellToId;
                /// <summary>
                /// Sets both ids; pIndex keeps its default of 0.
                /// </summary>
                public SpellInherit(int spellFromId, int spellToId)
                {
                        this.spellFromId = spellFromId;
                        this.spellToId = spellToId;
                }
                public SpellInherit()
                {
                }
                /// <summary>
                /// Zeroes both ids; pIndex is not changed.
                /// </summary>
                public void  reset()
                {
                        spellFromId = 0;
                        spellToId = 0;
                }
                /// <summary>
                /// Copies both ids from b; pIndex is not copied.
                /// </summary>
                public void  assign(ref SpellInherit b)
                {
                        spellFromId = b.spellFromId;
                        spellToId = b.spellToId;
                }
                public int Type()
                {
                        return SpellInherit.BEAN_TYPE;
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
                public static SpellInherit create()
                {
                        SpellInherit spellInherit = new SpellInherit();
                        return spellInherit;
                }
                /// <summary>
                /// Example: spellFromId 12 and spellToId 0 writes tag 4, value 12, then the closing
                /// 0. The reader then leaves spellToId untouched.
                /// </summary>
                public OctetsStream marshal(OctetsStream s)
                {
                        if (spellFromId != 0)
                        {
                                s.marshal1(4).marshal(spellFromId);
                        }
                        if (spellToId != 0)
                        {
                                s.marshal1(8).marshal(spellToId);
                        }
                        // 248 is 62 times 4, the tag for field 62 with type 0.
                        if (pIndex != 0)
                        {
                                s.marshal1(248).marshal(pIndex);
                        }
                        return s.marshal1(0);
                }

                /// <summary>
                /// init does nothing here, so on a reused instance an id missing from the stream
                /// keeps the value it had before.
                /// </summary>
                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                // The high six bits of the flag are the field number and the low
                                // two bits are the value type handed to unmarshalInt. For example,
                                // flag 8 means field 2 with type 0.
                                int flag = s.unmarshalUInt1();
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                spellFromId = s.unmarshalInt(type2);
                                                break;
                                        case 2:
                                                spellToId = s.unmarshalInt(type2);
                                                break;
                                        case 62:
                                                pIndex = s.unmarshalInt(type2);
                                                break;
                                        // Unknown fields are skipped using their type bits, so
                                        // decoding can continue past them.
                                        default:
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
