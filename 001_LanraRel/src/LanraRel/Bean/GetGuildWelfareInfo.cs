/*
 * A request with no data fields of its own; only pIndex travels, as field 62, ahead of the 0 byte
 * that closes the message. Decoding reads one-byte tags and splits each into a field number (tag
 * >> 2) and a wire type (tag & 3). It stores field 62 into pIndex, skips the rest and stops at tag
 * 0.
 */
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetGuildWelfareInfo : IBean
    {
        // bean type
        public const int BEAN_TYPE = 2015;

        // protocol index
        public int pIndex = 0;
        
        public GetGuildWelfareInfo()
        {
            // nothing
        }

        // 重置对象，使新建等价于重用
        public void reset()
        {
        }

        // 作用等价于先 reset 然后 unmarshal，性能忽略不计
        public void assign(ref GetGuildWelfareInfo b)
        {
        }
        
        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        // 供框架缓冲池使用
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


        // 解码后不超过此数组长度，实际大小和对方传值有关
        public int maxSize()
        {
            return 1024;
        }

        /// <summary>
        /// There is nothing to prepare, so unmarshal starts from the current pIndex and overwrites
        /// it only if field 62 is present.
        /// </summary>
        public void init()
        {
            // nothing
        }

        public static GetGuildWelfareInfo create()
        {
            var bean = new GetGuildWelfareInfo();
            return bean;
        }

        // 将数据编码到八元组流
        public OctetsStream marshal(OctetsStream s)
        {
            if (pIndex != 0)
                s.marshal1(0*4+0+62*4).marshal(pIndex);

            return s.marshal1(0*4+0); // end mark
        }

        // 从八元组流解码数据
        // 若解码出异常，返回时流的位置保证不变，对象部分赋值
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();

            for (;;)
            {
                var tag = s.unmarshalUInt1();
                var type = tag & 3;

                switch (tag >> 2)
                {
                    case 0: return s;
                    case 62: // pIndex
                        pIndex = s.unmarshalInt(type);
                        break;
                    // Unknown fields are consumed by their wire type so decoding stays aligned
                    // with the stream.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
