/*
 * Holds a result code ret, a list of CSKRoundInfo rounds and a list of CSRivalInfo role entries,
 * encoded on an OctetsStream as tagged fields 1, 2 and 3, with the response index as field 62.
 * marshal leaves out a zero ret, an empty or null list and a zero pIndex, then closes the bean
 * with a zero byte. unmarshal calls init to replace both lists, then reads tags until the zero
 * byte. It builds each element with its type's create method and skips fields it does not handle.
 * init does not touch ret, so a decoded ret is zero when absent only if the object began at zero.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;
using Unique;

namespace LanraRel.Bean
{
    public class GetCSKRoundsRe : IBean
    {
        public const int BEAN_TYPE = 3402;
        //此协议响应索引
        public int pIndex;

        /// <summary>
        /// Zero is the default and is never written; any non-zero value goes out as field 1.
        /// </summary>
        public int ret;

        public List<CSKRoundInfo> rounds;

        public List<CSRivalInfo> roleInfos;

        //构造函数
        public GetCSKRoundsRe(int ret, ICollection<CSKRoundInfo> rounds, ICollection<CSRivalInfo> roleInfos)
        {
            // A null collection leaves its list empty. Non-null ones are copied into new lists, so
            // later changes to the arguments' collections do not affect this bean.
            this.ret = ret;
            this.rounds = new List<CSKRoundInfo>();
            if (rounds != null)
            {
                this.rounds.AddRange(rounds);
            }
            this.roleInfos = new List<CSRivalInfo>();
            if (roleInfos != null)
            {
                this.roleInfos.AddRange(roleInfos);
            }
        }

        public GetCSKRoundsRe()
        {
            rounds = new List<CSKRoundInfo>();
            roleInfos = new List<CSRivalInfo>();
        }

        // 重置
        public void reset()
        {
            // pIndex is not reset here.
            ret = 0;
            rounds.Clear();
            roleInfos.Clear();
        }

        //赋值
        public void assign(ref GetCSKRoundsRe b)
        {
            // Elements from b are added into this object's own lists, so the two beans never share
            // a list instance.
            ret = b.ret;
            rounds.Clear();
            if (b.rounds != null)
            {
                this.rounds.AddRange(b.rounds);
            }
            roleInfos.Clear();
            if (b.roleInfos != null)
            {
                this.roleInfos.AddRange(b.roleInfos);
            }
        }

        //协议类型
        public int Type()
        {
            return BEAN_TYPE;
        }

        //实体类型
        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 1 << 6;
        }

        public int getPIndex()
        {
            return pIndex;
        }
        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            // 1 << 5 + 3 is 1 << 8, so the value is 256.
            return 1 << 5 + 3;
        }

        
        //初始化
        public void init()
        {
            rounds = new List<CSKRoundInfo>();
            roleInfos = new List<CSRivalInfo>();
        }

        //静态创建对象方法
        public static GetCSKRoundsRe create()
        {
            GetCSKRoundsRe instance = new GetCSKRoundsRe();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (ret != 0)
            {
                // (1 << 2) | 0 is 4, which is read back as field 1 with value kind 0.
                s.marshal1((1 << 2) | 0).marshal(ret);
            }

            if (rounds != null && rounds.Count > 0)
            {
                // 0xB00 | 2 splits into 0x0B and 0x02. 0x0B gives field 2 (11 >> 2) with container
                // bits 3, and 0x02 gives element kind 2.
                s.marshal2(0xB00 | 2).marshalUInt(rounds.Count);
                for (int _i1 = 0; _i1 < rounds.Count; ++_i1)
                {
                    s.marshal(rounds[_i1]);
                }
            }

            if (roleInfos != null && roleInfos.Count > 0)
            {
                // 0xF00 | 2 gives 0x0F, which is field 3 (15 >> 2), with the same container shape
                // and element kind as rounds.
                s.marshal2(0xF00 | 2).marshalUInt(roleInfos.Count);
                for (int _i1 = 0; _i1 < roleInfos.Count; ++_i1)
                {
                    s.marshal(roleInfos[_i1]);
                }
            }

            if (pIndex != 0)
            {
                s.marshal1((31 << 3) | 0).marshal(pIndex);
            }

            return s.marshal1(0);
        }

        //解码方法
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init swaps in new lists, so entries from an earlier decode do not carry over.
            init();
            for (;;)
            {
                int temp = s.unmarshalUInt1();
                int vtype = temp & 3;
                switch (temp >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        ret = s.unmarshalInt(vtype);
                        break;
                    case 2:
                        rounds.Clear();
                        // If field 2 holds a value that is not a container, that value is skipped
                        // and rounds stays empty.
                        if (vtype != 3)
                        {
                            s.unmarshalSkipVar(vtype);
                            break;
                        }
                        vtype = s.unmarshalUInt1();
                        if (vtype >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(vtype);
                            break;
                        }
                        vtype &= 7;
                        int _size1 = s.unmarshalUInt();
                        // With a declared count of 70000, Capacity is set to 65536. The loop still
                        // reads all 70000 entries, and the list grows past the cap.
                        rounds.Capacity = _size1 < 0x10000 ? _size1 : 0x10000;
                        for (; _size1 > 0; --_size1)
                        {
                            rounds.Add(s.unmarshalBeanKV(CSKRoundInfo.create(), vtype));
                        }
                        break;
                    case 3:
                        // Clearing first keeps Count at zero, so the Capacity assignment below can
                        // never fall under Count.
                        roleInfos.Clear();
                        if (vtype != 3)
                        {
                            s.unmarshalSkipVar(vtype);
                            break;
                        }
                        vtype = s.unmarshalUInt1();
                        if (vtype >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(vtype);
                            break;
                        }
                        vtype &= 7;
                        int _size2 = s.unmarshalUInt();
                        // This uses the same 65536 preallocation cap as rounds, and every declared
                        // entry is still read.
                        roleInfos.Capacity = _size2 < 0x10000 ? _size2 : 0x10000;
                        for (; _size2 > 0; --_size2)
                        {
                            roleInfos.Add(s.unmarshalBeanKV(CSRivalInfo.create(), vtype));
                        }
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Unknown field ids are consumed by value kind, and the loop moves on.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
