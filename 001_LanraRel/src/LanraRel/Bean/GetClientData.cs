/*
 * Sends a list of int ids, clientDataIds, with the response index. marshal writes the ids as field
 * 1, a container tagged with element kind 0, only when the list has entries. It then writes pIndex
 * as field 62 if non-zero and closes with a zero byte. unmarshal replaces the list through init
 * and reads tags until the zero byte. It reads each id with unmarshalIntKV, using the element kind
 * taken from the stream.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;
using Unique;

namespace LanraRel.Bean
{
    public class GetClientData : IBean
    {
        public const int BEAN_TYPE = 583;
        //此协议响应索引
        public int pIndex;

        /// <summary>
        /// Any constructor, init or unmarshal leaves this non-null, and ids keep the order in which
        /// they were written.
        /// </summary>
        public List<int> clientDataIds;

        //构造函数
        public GetClientData(ICollection<int> clientDataIds)
        {
            // A null argument leaves the list empty; otherwise the ids are copied in.
            this.clientDataIds = new List<int>();
            if (clientDataIds != null)
            {
                this.clientDataIds.AddRange(clientDataIds);
            }
        }

        public GetClientData()
        {
            clientDataIds = new List<int>();
        }

        // 重置
        public void reset()
        {
            // pIndex is left unchanged.
            clientDataIds.Clear();
        }

        //赋值
        public void assign(ref GetClientData b)
        {
            clientDataIds.Clear();
            if (b.clientDataIds != null)
            {
                this.clientDataIds.AddRange(b.clientDataIds);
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
            // Since + binds tighter than <<, this is 1 << 8, which is 256.
            return 1 << 5 + 3;
        }

        
        //初始化
        public void init()
        {
            clientDataIds = new List<int>();
        }

        //静态创建对象方法
        public static GetClientData create()
        {
            GetClientData instance = new GetClientData();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (clientDataIds != null && clientDataIds.Count > 0)
            {
                // 0x700 | 0 splits into 0x07, which is field 1 with container bits 3, and 0x00,
                // which is element kind 0. The bean lists use element kind 2 instead.
                s.marshal2(0x700 | 0).marshalUInt(clientDataIds.Count);
                for (int _i1 = 0; _i1 < clientDataIds.Count; ++_i1)
                {
                    // Each id is written through the int overload of marshal.
                    s.marshal(clientDataIds[_i1]);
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
                        clientDataIds.Clear();
                        // If the value is not a container, it is skipped and the list stays empty.
                        if (vtype != 3)
                        {
                            s.unmarshalSkipVar(vtype);
                            break;
                        }
                        // The second byte holds the element kind. A value of 8 or more marks
                        // another container layout, which is skipped whole.
                        vtype = s.unmarshalUInt1();
                        if (vtype >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(vtype);
                            break;
                        }
                        vtype &= 7;
                        int _size1 = s.unmarshalUInt();
                        // Preallocation is capped at 65536, and every declared id is still read.
                        clientDataIds.Capacity = _size1 < 0x10000 ? _size1 : 0x10000;
                        for (; _size1 > 0; --_size1)
                        {
                            // The element kind read from the stream, not the kind marshal writes,
                            // decides how each id is decoded.
                            clientDataIds.Add(s.unmarshalIntKV(vtype));
                        }
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Fields this bean does not handle are skipped by value kind.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
