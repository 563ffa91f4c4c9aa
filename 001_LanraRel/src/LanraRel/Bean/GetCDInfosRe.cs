/*
 * Holds a list of GetCDInfoRe entries and the response index pIndex, and moves them to and from an
 * OctetsStream as tagged fields. marshal writes the list as field 1 only when it has entries. It
 * writes pIndex as field 62 only when it is non-zero, and then writes a zero byte that ends the
 * bean. unmarshal first replaces the list through init, then reads tags until that zero byte. It
 * builds each entry from GetCDInfoRe.create and skips any field id it does not handle.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;
using Unique;

namespace LanraRel.Bean
{
    public class GetCDInfosRe : IBean
    {
        public const int BEAN_TYPE = 11167;
        //此协议响应索引
        public int pIndex;

        /// <summary>
        /// Every constructor, init and unmarshal leave this non-null. reset and assign clear it in
        /// place instead of replacing it.
        /// </summary>
        public List<GetCDInfoRe> cdInfos;

        //构造函数
        public GetCDInfosRe(ICollection<GetCDInfoRe> cdInfos)
        {
            this.cdInfos = new List<GetCDInfoRe>();
            // A null argument leaves the new list empty.
            if (cdInfos != null)
            {
                this.cdInfos.AddRange(cdInfos);
            }
        }

        public GetCDInfosRe()
        {
            cdInfos = new List<GetCDInfoRe>();
        }

        // 重置
        public void reset()
        {
            // pIndex is left unchanged by reset.
            cdInfos.Clear();
        }

        //赋值
        public void assign(ref GetCDInfosRe b)
        {
            cdInfos.Clear();
            if (b.cdInfos != null)
            {
                this.cdInfos.AddRange(b.cdInfos);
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
            // Because + binds tighter than <<, this parses as 1 << 11, which is 2048.
            return 1 << 8 + 3;
        }

        
        //初始化
        public void init()
        {
            cdInfos = new List<GetCDInfoRe>();
        }

        //静态创建对象方法
        public static GetCDInfosRe create()
        {
            GetCDInfosRe instance = new GetCDInfosRe();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (cdInfos != null && cdInfos.Count > 0)
            {
                // 0x700 | 2 is 0x702. Its byte 0x07 gives field 1 (7 >> 2) with low bits 3, which
                // mark a container. Its byte 0x02 gives element kind 2. unmarshal reads this shape
                // back in case 1, and the count and each entry follow.
                s.marshal2(0x700 | 2).marshalUInt(cdInfos.Count);
                for (int _i1 = 0; _i1 < cdInfos.Count; ++_i1)
                {
                    s.marshal(cdInfos[_i1]);
                }
            }

            if (pIndex != 0)
            {
                // (31 << 3) | 0 is 248, which unmarshal splits into field 62 (248 >> 2) and value
                // kind 0.
                s.marshal1((31 << 3) | 0).marshal(pIndex);
            }

            // This zero byte ends the bean, and unmarshal's case 0 returns on it.
            return s.marshal1(0);
        }

        //解码方法
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (;;)
            {
                // In each tag, the bits above the low two are the field id, and the low two bits
                // are the value kind used to read or skip the value.
                int temp = s.unmarshalUInt1();
                int vtype = temp & 3;
                switch (temp >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        cdInfos.Clear();
                        // If field 1 holds a value that is not a container, that value is skipped
                        // and cdInfos stays empty.
                        if (vtype != 3)
                        {
                            s.unmarshalSkipVar(vtype);
                            break;
                        }
                        vtype = s.unmarshalUInt1();
                        // If the second container byte has bits set above the low three, the value
                        // is not a plain list, so it is skipped whole.
                        if (vtype >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(vtype);
                            break;
                        }
                        vtype &= 7;
                        int _size1 = s.unmarshalUInt();
                        // Preallocation is capped at 65536, but the loop still reads every
                        // declared entry. The list was just cleared, so Capacity is never set
                        // below Count.
                        cdInfos.Capacity = _size1 < 0x10000 ? _size1 : 0x10000;
                        for (; _size1 > 0; --_size1)
                        {
                            cdInfos.Add(s.unmarshalBeanKV(GetCDInfoRe.create(), vtype));
                        }
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // An unknown field id is consumed by its value kind, and decoding carries
                        // on with the next tag.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
