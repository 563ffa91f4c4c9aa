/*
 * Carries a single spell id and converts it to and from a tagged OctetsStream record. spellId is
 * field 1, written as tag byte 4 and its value, and pIndex is field 62 with tag 248. Each is
 * written only when it is non-zero, and a zero byte ends the record. unmarshal reads tags until
 * the zero byte and stores values by field number.
 */
using System;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellStarUp : IBean
        {
                public const int BEAN_TYPE = 671;
                public int pIndex;
                public int spellId;
                /// <summary>
                /// Sets spellId only; pIndex stays 0.
                /// </summary>
                public SpellStarUp(int spellId)
                {
                        this.spellId = spellId;
                }
                public SpellStarUp()
                {
                }
                /// <summary>
                /// Zeroes spellId; pIndex is left as it is.
                /// </summary>
                public void  reset()
                {
                        spellId = 0;
                }
                /// <summary>
                /// Copies only spellId from b.
                /// </summary>
                public void  assign(ref SpellStarUp b)
                {
                        spellId = b.spellId;
                }
                public int Type()
                {
                        return SpellStarUp.BEAN_TYPE;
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
                public static SpellStarUp create()
                {
                        SpellStarUp spellStarUp = new SpellStarUp();
                        return spellStarUp;
                }
                /// <summary>
                /// Example: spellId 9 writes 4, 9, 0. A zero spellId is left out and only the
                /// closing 0 is written.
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
                /// init is empty, so a reused instance keeps its earlier spellId when the stream
                /// has no field 1.
                /// </summary>
                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                // The field number is flag >> 2, and the low two bits are the
                                // value type passed to unmarshalInt.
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
                                        // Unknown fields are skipped by their type bits, so
                                        // decoding can continue to the terminator.
                                        default:
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
