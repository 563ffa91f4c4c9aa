/*
 * Holds one spell's quality, level, number, new-get flag and star values and converts them to and
 * from a tagged byte record on an OctetsStream. marshal writes each non-zero field as a tag byte
 * followed by its value, then a zero byte. The tag holds the field number in its upper six bits
 * and a value type in its low two bits. unmarshal reads tags until it meets that zero byte and
 * stores each value by field number. pIndex travels as field 62, apart from the spell fields, and
 * is never touched by reset or assign.
 */
using System;
using LanraRel;
namespace LanraRel.Bean
{
        public class Spell : IBean
        {
                public const int BEAN_TYPE = 2147287161;
                public int pIndex;
                public int quality;
                public int level;
                public int number;
                public bool isNewGet;
                public int star;
                /// <summary>
                /// Sets the five spell fields; pIndex keeps its default of 0.
                /// </summary>
                public Spell(int quality, int level, int number, bool isNewGet, int star)
                {
                        this.quality = quality;
                        this.level = level;
                        this.number = number;
                        this.isNewGet = isNewGet;
                        this.star = star;
                }
                public Spell()
                {
                }
                /// <summary>
                /// Zeroes the five spell fields in place but leaves pIndex as it was.
                /// </summary>
                public void  reset()
                {
                        quality = 0;
                        level = 0;
                        number = 0;
                        isNewGet = false;
                        star = 0;
                }
                /// <summary>
                /// Copies the five spell fields from b one by one; pIndex is not copied.
                /// </summary>
                public void  assign(ref Spell b)
                {
                        quality = b.quality;
                        level = b.level;
                        number = b.number;
                        isNewGet = b.isNewGet;
                        star = b.star;
                }
                public int Type()
                {
                        return Spell.BEAN_TYPE;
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
                public static Spell create()
                {
                        Spell spell = new Spell();
                        return spell;
                }
                /// <summary>
                /// Field numbers 1 to 5 use tag bytes 4, 8, 12, 16 and 20 (field times 4, type 0).
                /// Zero and false values are not written, so the reader sees them as absent.
                /// Example: quality 3 and star 2 with the rest zero writes tag 4, value 3, tag 20,
                /// value 2, then the closing 0.
                /// </summary>
                public OctetsStream marshal(OctetsStream s)
                {
                        if (quality != 0)
                        {
                                s.marshal1(4).marshal(quality);
                        }
                        if (level != 0)
                        {
                                s.marshal1(8).marshal(level);
                        }
                        if (number != 0)
                        {
                                s.marshal1(12).marshal(number);
                        }
                        if (isNewGet == true)
                        {
                                // The bool goes out as tag 16 followed by the single byte 1; false
                                // writes nothing at all.
                                s.marshal1(16).marshal1(1);
                        }
                        if (star != 0)
                        {
                                s.marshal1(20).marshal(star);
                        }
                        if (pIndex != 0)
                        {
                                // 248 is 62 times 4, the tag for field 62 with type 0.
                                s.marshal1(248).marshal(pIndex);
                        }
                        // The zero tag byte closes the record; unmarshal returns when it reads it.
                        return s.marshal1(0);
                }

                /// <summary>
                /// init clears nothing in this class, so on a reused instance any field missing
                /// from the stream keeps the value it already held.
                /// </summary>
                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                // Example: flag 20 gives type2 = 20 & 3 = 0 and field 20 >> 2 = 5,
                                // so the value is stored in star.
                                int flag = s.unmarshalUInt1();
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                quality = s.unmarshalInt(type2);
                                                break;
                                        case 2:
                                                level = s.unmarshalInt(type2);
                                                break;
                                        case 3:
                                                number = s.unmarshalInt(type2);
                                                break;
                                        case 4:
                                                // Any non-zero value read here counts as true.
                                                isNewGet = (s.unmarshalInt(type2) != 0);
                                                break;
                                        case 5:
                                                star = s.unmarshalInt(type2);
                                                break;
                                        case 62:
                                                pIndex = s.unmarshalInt(type2);
                                                break;
                                        // Field numbers this class does not know are skipped by
                                        // their type bits, so a record carrying extra fields still
                                        // decodes.
                                        default:
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
