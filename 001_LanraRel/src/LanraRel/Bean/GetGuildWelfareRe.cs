/*
 * A response message with a result code and a welfare amount, each sent as a tagged int on an
 * OctetsStream when non-zero. marshal writes ret as field 1 (tag 4), welfare as field 2 (tag 8),
 * pIndex as field 62 and then the 0 end byte. unmarshal reads tags in any order until that byte,
 * so a zero or absent value leaves the field as it was.
 */
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetGuildWelfareRe : IBean
    {
        // bean type
        public const int BEAN_TYPE = 2014;

        // protocol index
        public int pIndex = 0;
        
        public int ret = 0; //响应码

        public int welfare = 0; //本次福利


        public GetGuildWelfareRe(int ret, int welfare)
        {
            this.ret = ret;
            this.welfare = welfare;
        }

        public GetGuildWelfareRe()
        {
            // nothing
        }

        // 重置对象，使新建等价于重用
        public void reset()
        {
            // Clears both data fields; pIndex is kept.
            ret = 0;
            welfare = 0;
        }

        // 作用等价于先 reset 然后 unmarshal，性能忽略不计
        public void assign(ref GetGuildWelfareRe b)
        {
            ret = b.ret;
            welfare = b.welfare;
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

        public void init()
        {
            // nothing
        }

        public static GetGuildWelfareRe create()
        {
            var bean = new GetGuildWelfareRe();
            return bean;
        }

        // 将数据编码到八元组流
        public OctetsStream marshal(OctetsStream s)
        {
            if (ret != 0)
                s.marshal1(1*4+0).marshal(ret); // marshal int

            // 1*4+0+1*4 = 8 is field 2 with wire type 0, which matches case 2 in unmarshal.
            if (welfare != 0)
                s.marshal1(1*4+0+1*4).marshal(welfare); // marshal int

            if (pIndex != 0)
                s.marshal1(0*4+0+62*4).marshal(pIndex);

            return s.marshal1(0*4+0); // end mark
        }

        // 从八元组流解码数据
        // 若解码出异常，返回时流的位置保证不变，对象部分赋值
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init is empty, so decoding into a reused object keeps an old welfare of 50 when the
            // sender's welfare was 0, because zero is never written.
            init();

            for (;;)
            {
                var tag = s.unmarshalUInt1();
                var type = tag & 3;

                switch (tag >> 2)
                {
                    case 0: return s;
                    case 1: // ret
                        ret = s.unmarshalInt(type);
                        break;
                    case 2: // welfare
                        welfare = s.unmarshalInt(type);
                        break;
                    case 62: // pIndex
                        pIndex = s.unmarshalInt(type);
                        break;
                    default:
                        // Fields other than 1, 2 and 62 are skipped by wire type.
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
