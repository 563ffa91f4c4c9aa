/*
 * Carries a single ret value and converts it to and from a tagged OctetsStream record. ret is
 * field 1, written as tag byte 4 and its value, and pIndex is field 62 with tag 248. Each is
 * written only when it is non-zero, and a zero byte closes the record. unmarshal loops over tag
 * bytes until that zero byte.
 */
using System;
using LanraRel;
namespace LanraRel.Bean
{
        public class SpellQualityUpRe : IBean
        {
                public const int BEAN_TYPE = 665;
                public int pIndex;
                public int ret;
                /// <summary>
                /// Sets ret only; pIndex stays 0.
                /// </summary>
                public SpellQualityUpRe(int ret)
                {
                        this.ret = ret;
                }
                public SpellQualityUpRe()
                {
                }
                /// <summary>
                /// Zeroes ret; pIndex is not touched.
                /// </summary>
                public void  reset()
                {
                        ret = 0;
                }
                /// <summary>
                /// Copies only ret from b.
                /// </summary>
                public void  assign(ref SpellQualityUpRe b)
                {
                        ret = b.ret;
                }
                public int Type()
                {
                        return SpellQualityUpRe.BEAN_TYPE;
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
                public static SpellQualityUpRe create()
                {
                        SpellQualityUpRe spellQualityUpRe = new SpellQualityUpRe();
                        return spellQualityUpRe;
                }
                /// <summary>
                /// Example: ret 1 with pIndex 3 writes 4, 1, 248, 3, 0.
                /// </summary>
                public OctetsStream marshal(OctetsStream s)
                {
                        if (ret != 0)
                        {
                                s.marshal1(4).marshal(ret);
                        }
                        if (pIndex != 0)
                        {
                                s.marshal1(248).marshal(pIndex);
                        }
                        return s.marshal1(0);
                }

                /// <summary>
                /// init is empty, so a reused instance keeps its old ret when the stream has no
                /// field 1.
                /// </summary>
                public OctetsStream unmarshal(OctetsStream s)
                {
                        init();
                        while (true)
                        {
                                // Example: flag 4 gives field 1 with type2 0, so the value goes to
                                // ret.
                                int flag = s.unmarshalUInt1();
                                int type2 = flag & 3;
                                switch ((flag >> 2))
                                {
                                        case 0:
                                                return s;
                                        case 1:
                                                ret = s.unmarshalInt(type2);
                                                break;
                                        case 62:
                                                pIndex = s.unmarshalInt(type2);
                                                break;
                                        // Unknown fields are skipped by their type bits so that
                                        // the terminator can still be reached.
                                        default:
                                                s.unmarshalSkipVar(type2);
                                                break;
                                }
                        }
                }
        }
}
