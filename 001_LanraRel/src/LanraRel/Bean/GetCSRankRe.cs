/*
 * Carries a list of CSRoleRankInfo entries, a rankId and a selfRank, plus the response index, as
 * tagged fields 1, 2, 3 and 62 on an OctetsStream. marshal writes the list only when it is
 * non-empty and each int only when it is non-zero, then a zero end byte. unmarshal replaces the
 * list through init and reads tags until that byte, skipping fields it does not handle. init
 * leaves rankId and selfRank alone, so they read as zero when absent only if the object started at
 * zero.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;
using Unique;

namespace LanraRel.Bean
{
    public class GetCSRankRe : IBean
    {
        public const int BEAN_TYPE = 3319;
        //此协议响应索引
        public int pIndex;

        public List<CSRoleRankInfo> roles;

        public int rankId;

        public int selfRank;

        //构造函数
        public GetCSRankRe(ICollection<CSRoleRankInfo> roles, int rankId, int selfRank)
        {
            // A null roles argument gives an empty list; otherwise its elements are copied into a
            // new list.
            this.roles = new List<CSRoleRankInfo>();
            if (roles != null)
            {
                this.roles.AddRange(roles);
            }
            this.rankId = rankId;
            this.selfRank = selfRank;
        }

        public GetCSRankRe()
        {
            roles = new List<CSRoleRankInfo>();
        }

        // 重置
        public void reset()
        {
            // pIndex is left unchanged.
            roles.Clear();
            rankId = 0;
            selfRank = 0;
        }

        //赋值
        public void assign(ref GetCSRankRe b)
        {
            roles.Clear();
            if (b.roles != null)
            {
                this.roles.AddRange(b.roles);
            }
            rankId = b.rankId;
            selfRank = b.selfRank;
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
            // Returns a fixed 20480, larger than the 256 or 2048 that the other beans here return.
            return 20480;
        }

        
        //初始化
        public void init()
        {
            roles = new List<CSRoleRankInfo>();
        }

        //静态创建对象方法
        public static GetCSRankRe create()
        {
            GetCSRankRe instance = new GetCSRankRe();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (roles != null && roles.Count > 0)
            {
                // 0x702 marks field 1 as a container of element kind 2, which matches case 1 of
                // unmarshal.
                s.marshal2(0x700 | 2).marshalUInt(roles.Count);
                for (int _i1 = 0; _i1 < roles.Count; ++_i1)
                {
                    s.marshal(roles[_i1]);
                }
            }

            if (rankId != 0)
            {
                // (1 << 3) | 0 is 8, the same value as (2 << 2) | 0. So rankId travels as field 2,
                // which is what case 2 expects.
                s.marshal1((1 << 3) | 0).marshal(rankId);
            }

            if (selfRank != 0)
            {
                // 12 decodes as field 3, selfRank.
                s.marshal1((3 << 2) | 0).marshal(selfRank);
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
            // A new roles list is created here, but rankId and selfRank are not cleared.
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
                        // Clearing first keeps Count at zero, so the Capacity assignment below is
                        // never under Count.
                        roles.Clear();
                        if (vtype != 3)
                        {
                            s.unmarshalSkipVar(vtype);
                            break;
                        }
                        vtype = s.unmarshalUInt1();
                        // A second byte of 8 or more means a layout other than a plain list, and
                        // the whole value is skipped.
                        if (vtype >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(vtype);
                            break;
                        }
                        vtype &= 7;
                        int _size1 = s.unmarshalUInt();
                        // A count of 100 sets Capacity to 100, while a count of 200000 is held at
                        // 65536 and the list grows as entries are added.
                        roles.Capacity = _size1 < 0x10000 ? _size1 : 0x10000;
                        for (; _size1 > 0; --_size1)
                        {
                            roles.Add(s.unmarshalBeanKV(CSRoleRankInfo.create(), vtype));
                        }
                        break;
                    case 2:
                        rankId = s.unmarshalInt(vtype);
                        break;
                    case 3:
                        selfRank = s.unmarshalInt(vtype);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Field ids other than 0, 1, 2, 3 and 62 are consumed by value kind and
                        // ignored.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
