/*
 * Carries day and a result code ret, encoded as fields 1 and 2, with the response index as field
 * 62. In each tag byte, the bits above the low two hold the field id and the low two hold the
 * value kind. Zero values are left out, and a zero byte ends the bean. unmarshal does not clear
 * day or ret first, so an object decoded more than once keeps old values for any field that is
 * missing.
 */
using LanraRel.Bean;
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetChargeAwardRe : IBean
    {
        public const int BEAN_TYPE = 11001052;
        //此协议响应索引
        public int pIndex;

        public int day;

        /// <summary>
        /// Written as field 2 only when it is non-zero.
        /// </summary>
        public int ret;

        //构造函数
        public GetChargeAwardRe(int day, int ret)
        {
            this.day = day;
            this.ret = ret;
        }

        public GetChargeAwardRe()
        {
        }

        // 重置
        public void reset()
        {
            // reset clears day and ret but leaves pIndex as it was.
            day = 0;
            ret = 0;
        }

        //赋值
        public void assign(ref GetChargeAwardRe b)
        {
            day = b.day;
            ret = b.ret;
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
            // 1 << 5 + 3 evaluates as 1 << 8, which is 256.
            return 1 << 5 + 3;
        }

        
        //初始化
        public void init()
        {
        }

        //静态创建对象方法
        public static GetChargeAwardRe create()
        {
            GetChargeAwardRe instance = new GetChargeAwardRe();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (day != 0)
            {
                // Tag 4 is field 1, day.
                s.marshal1((1 << 2) | 0).marshal(day);
            }

            if (ret != 0)
            {
                // Tag 8 decodes as field 2 (8 >> 2), ret.
                s.marshal1((2 << 2) | 0).marshal(ret);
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
            // init is empty, so nothing is reset before the tags are read.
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
                        day = s.unmarshalInt(vtype);
                        break;
                    case 2:
                        ret = s.unmarshalInt(vtype);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Unknown field ids are skipped by value kind.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
