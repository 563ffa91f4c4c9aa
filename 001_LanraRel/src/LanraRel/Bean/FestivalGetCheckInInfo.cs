/*
 * Carries a request holding a list of config ids, and converts it to and from an OctetsStream as a
 * tagged record. marshal writes the list only when it has items: a two-byte header (field 1 as a
 * list, then the element tag), the count, and each id. pIndex follows as field 62, and a zero byte
 * ends the record. unmarshal gives the object a new list through init(), then reads headers until
 * the zero byte. For field 1 it accepts only the list form and skips anything else.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    /// <summary>
    /// 核心节日签到-请求签到状态
    /// </summary>
    public class FestivalGetCheckInInfo : IBean
    {
        public const int BEAN_TYPE = 121605;

        public int pIndex;
        /// <summary>
        /// Never null after construction, init() or assign(). marshal leaves it out when it is
        /// empty.
        /// </summary>
        public List<int> cfgIds;

        public FestivalGetCheckInInfo(ICollection<int> cfgIds)
        {
            // Copies the caller's ids into a new list, and treats null as empty.
            this.cfgIds = new List<int>();
            if (cfgIds != null)
            {
                this.cfgIds.AddRange(cfgIds);
            }
        }

        public FestivalGetCheckInInfo()
        {
            cfgIds = new List<int>();
        }

        /// <summary>
        /// 重置对象，使之恢复到初始状态，方便再次利用
        /// </summary>
        public void reset()
        {
            // pIndex is not cleared here.
            cfgIds.Clear();
        }

        /// <summary>
        /// 复制赋值函数
        /// </summary>
        /// <param name="b">被复制对象</param>
        public void assign(ref FestivalGetCheckInInfo b)
        {
            // Refills this object's own list from b, so the two objects do not share it.
            cfgIds.Clear();
            if (b.cfgIds != null)
            {
                cfgIds.AddRange(b.cfgIds);
            }
        }

        /// <summary>
        /// 类型函数，返回对象对应协议的类型
        /// </summary>
        public int Type()
        {
            return 121605;
        }

        public int reType()
        {
            // 是否有匹配的返回协议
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

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        // 序列化后的字节总数最大值
        // 未声明或声明为0的表示不限制
        public int maxSize()
        {
            // The cap is 10240 bytes, against 256 for the beans in this group that carry no int
            // list.
            return 10240;
        }

        /// <summary>
        /// 创建函数
        /// </summary>
        public void init()
        {
            cfgIds = new List<int>();
        }

        public static FestivalGetCheckInInfo create()
        {
            FestivalGetCheckInInfo o = new FestivalGetCheckInInfo();
            return o;
        }

        /// <summary>
        /// 序列化函数，将对象序列化入OctetsStream
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if (cfgIds != null && cfgIds.Count > 0)
            {
                // 1792 is 0x0700. The first byte, 0x07, gives field 1 with tag 3 (7 >> 2 = 1, 7 &
                // 3 = 3), and 0x00 is the element tag 0, which is how case 1 reads it back.
                s.marshal2(1792);
                s.marshalUInt(cfgIds.Count);
                for (int _i = 0; _i < cfgIds.Count; ++_i)
                {
                    // Each id is written with the same int writer used for scalar fields.
                    s.marshal(cfgIds[_i]);
                }
            }
            if ((pIndex != 0))
            {
                s.marshal1(248);
                s.marshal(pIndex);
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// 反序列化函数，从OctetsStream将对象反序列化出来
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            while (true)
            {
                int branch = s.unmarshalUInt1();
                int tag = branch & 3;
                switch (branch >> 2)
                {
                    case (0):
                        {
                            return s;
                        }
                    case (1):
                        {
                            // A second field 1 replaces any ids read earlier.
                            cfgIds.Clear();
                            if ((tag != 3))
                            {
                                // A field 1 that is not tag 3 is not a list, so its value is
                                // skipped.
                                s.unmarshalSkipVar(tag);
                                break;
                            }
                            {
                                tag = s.unmarshalUInt1();
                                if ((tag >> 3 != 0))
                                {
                                    // A sub-header with bits set above the low three is not read
                                    // as an int list.
                                    s.unmarshalSkipVarSub(tag);
                                    break;
                                }
                                tag = (tag & 7);
                                int _size = s.unmarshalUInt();
                                // Preallocation is capped at 65536, but the loop still reads _size
                                // ids. A count of 0 leaves the list empty.
                                cfgIds.Capacity = (_size < 65536) ? _size : 65536;
                                for (; _size > 0; --_size)
                                {
                                    // Each id is read with the element tag taken from the
                                    // sub-header.
                                    cfgIds.Add(s.unmarshalIntKV(tag));
                                }
                            }
                            break;
                        }
                    case (62):
                        {
                            pIndex = s.unmarshalInt(tag);
                            break;
                        }
                    default:
                        {
                            s.unmarshalSkipVar(tag);
                            break;
                        }
                }
            }
        }
    }
}
