/*
 * Carries a reply with ret and levelBefore, and converts it to and from a tagged OctetsStream
 * record. ret is field 1 with tag byte 4, levelBefore is field 2 with tag 8, and pIndex is field
 * 62 with tag 248. marshal writes each field only when it is non-zero, then a closing zero byte.
 * unmarshal reads tags until that byte and stores each value by field number.
 */
using System;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellInheritRe : IBean
        {
                public const int BEAN_TYPE = 667;
                public int pIndex;
                public int ret;
                public int levelBefore;
                /// <summary>
                /// Sets both fields; pIndex keeps its default of 0.
                /// </summary>
                public SpellInheritRe(int ret, int levelBefore)
                {
                        this.ret = ret;
                        this.levelBefore = levelBefore;
                }
                public SpellInheritRe()
                {
                }
                /// <summary>
                /// Zeroes ret and levelBefore but keeps pIndex.
                /// </summary>
                public void  reset()
                {
                        ret = 0;
                        levelBefore = 0;
                }
                /// <summary>
                /// Copies ret and levelBefore from b; pIndex is not copied.
                /// </summary>
                public void  assign(ref SpellInheritRe b)
                {
                        ret = b.ret;
                        levelBefore = b.levelBefore;
                }
                public int Type()
                {
                        return SpellInheritRe.BEAN_TYPE;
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
                public static SpellInheritRe create()
                {
                        SpellInheritRe spellInheritRe = new SpellInheritRe();
                        return spellInheritRe;
                }
                /// <summary>
                /// Example: ret 0 and levelBefore 4 writes tag 8, value 4, then 0. ret is left out
                /// because zero values are not sent.
                /// </summary>
                public OctetsStream marshal(OctetsStream s)
                {
                        if (ret != 0)
                        {
                                s.marshal1(4).marshal(ret);
                        }
                        if (levelBefore != 0)
                        {
                                s.marshal1(8).marshal(levelBefore);
                        }
                        if (pIndex != 0)
                        {
                                s.marshal1(248).marshal(pIndex);
                        }
                        // The zero byte is the record terminator that unmarshal stops on.
                        return s.marshal1(0);
                }

                /// <summary>
                /// init does nothing here, so on a reused instance any field absent from the stream
                /// keeps its earlier value.
                /// </summary>
                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                // Example: flag 4 gives field 4 >> 2 = 1 and type2 0, so the value
                                // lands in ret.
                                int flag = s.unmarshalUInt1();
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                ret = s.unmarshalInt(type2);
                                                break;
                                        case 2:
                                                levelBefore = s.unmarshalInt(type2);
                                                break;
                                        case 62:
                                                pIndex = s.unmarshalInt(type2);
                                                break;
                                        // Field numbers other than 1, 2 and 62 are skipped by
                                        // their type bits.
                                        default:
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
