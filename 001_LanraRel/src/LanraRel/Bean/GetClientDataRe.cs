/*
 * Carries two int lists, clientDataIds and clientDataValues, sent as fields 1 and 2, with the
 * response index as field 62. Each list is written and read on its own with its own count, and
 * nothing here checks that the lengths match. marshal leaves out empty lists and a zero pIndex,
 * then closes with a zero byte. unmarshal swaps in new lists through init and reads tags until
 * that byte, skipping fields it does not handle.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;
using Unique;

namespace LanraRel.Bean
{
    public class GetClientDataRe : IBean
    {
        public const int BEAN_TYPE = 584;
        //此协议响应索引
        public int pIndex;

        public List<int> clientDataIds;

        /// <summary>
        /// This class does not tie these entries to clientDataIds; each list carries its own count
        /// on the wire.
        /// </summary>
        public List<int> clientDataValues;

        //构造函数
        public GetClientDataRe(ICollection<int> clientDataIds, ICollection<int> clientDataValues)
        {
            // A null collection for either argument leaves that list empty.
            this.clientDataIds = new List<int>();
            if (clientDataIds != null)
            {
                this.clientDataIds.AddRange(clientDataIds);
            }
            this.clientDataValues = new List<int>();
            if (clientDataValues != null)
            {
                this.clientDataValues.AddRange(clientDataValues);
            }
        }

        public GetClientDataRe()
        {
            clientDataIds = new List<int>();
            clientDataValues = new List<int>();
        }

        // 重置
        public void reset()
        {
            // pIndex is not reset.
            clientDataIds.Clear();
            clientDataValues.Clear();
        }

        //赋值
        public void assign(ref GetClientDataRe b)
        {
            // Clearing and refilling keeps this object's own list instances, so other references
            // to them see the new contents.
            clientDataIds.Clear();
            if (b.clientDataIds != null)
            {
                this.clientDataIds.AddRange(b.clientDataIds);
            }
            clientDataValues.Clear();
            if (b.clientDataValues != null)
            {
                this.clientDataValues.AddRange(b.clientDataValues);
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
            // This parses as 1 << 11, since + binds tighter than <<, so the value is 2048.
            return 1 << 8 + 3;
        }

        
        //初始化
        public void init()
        {
            clientDataIds = new List<int>();
            clientDataValues = new List<int>();
        }

        //静态创建对象方法
        public static GetClientDataRe create()
        {
            GetClientDataRe instance = new GetClientDataRe();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (clientDataIds != null && clientDataIds.Count > 0)
            {
                // 0x700 | 0 marks field 1 as a container whose elements are plain ints (kind 0).
                s.marshal2(0x700 | 0).marshalUInt(clientDataIds.Count);
                for (int _i1 = 0; _i1 < clientDataIds.Count; ++_i1)
                {
                    s.marshal(clientDataIds[_i1]);
                }
            }

            if (clientDataValues != null && clientDataValues.Count > 0)
            {
                // 0xB00 | 0 gives 0x0B, which is field 2 (11 >> 2) as a container, followed by
                // element kind 0 for ints.
                s.marshal2(0xB00 | 0).marshalUInt(clientDataValues.Count);
                for (int _i1 = 0; _i1 < clientDataValues.Count; ++_i1)
                {
                    s.marshal(clientDataValues[_i1]);
                }
            }

            if (pIndex != 0)
            {
                // 248 decodes as field 62 with value kind 0.
                s.marshal1((31 << 3) | 0).marshal(pIndex);
            }

            return s.marshal1(0);
        }

        //解码方法
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init replaces both lists, so values from an earlier decode are dropped.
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
                        // If field 1 holds a value that is not a container, that value is skipped
                        // and clientDataIds stays empty.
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
                        // Clearing first keeps Count at zero, so setting Capacity, capped at
                        // 65536, never drops below Count.
                        clientDataIds.Capacity = _size1 < 0x10000 ? _size1 : 0x10000;
                        for (; _size1 > 0; --_size1)
                        {
                            clientDataIds.Add(s.unmarshalIntKV(vtype));
                        }
                        break;
                    case 2:
                        // If the field 2 value is not a plain list, clientDataValues stays empty
                        // even when clientDataIds was filled.
                        clientDataValues.Clear();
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
                        // A declared count of 3 gives Capacity 3. A count above 65536 is held at
                        // 65536 while every value is still read.
                        clientDataValues.Capacity = _size2 < 0x10000 ? _size2 : 0x10000;
                        for (; _size2 > 0; --_size2)
                        {
                            // Each value is read with the element kind from the stream.
                            clientDataValues.Add(s.unmarshalIntKV(vtype));
                        }
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Unknown field ids are consumed by value kind, and decoding goes on.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
