/*
 * Sends one int, day, as field 1, with the response index as field 62. marshal skips zero values
 * and ends with a zero byte. unmarshal reads tags until that byte, keeps day and pIndex and skips
 * anything else. init is empty, so day is not cleared before decoding.
 */
using LanraRel.Bean;
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetChargeAward : IBean
    {
        public const int BEAN_TYPE = 11001051;
        //此协议响应索引
        public int pIndex;

        /// <summary>
        /// Zero is never written, so on the wire a day of 0 looks the same as a missing field.
        /// </summary>
        public int day;

        //构造函数
        public GetChargeAward(int day)
        {
            this.day = day;
        }

        public GetChargeAward()
        {
        }

        // 重置
        public void reset()
        {
            // pIndex is not reset.
            day = 0;
        }

        //赋值
        public void assign(ref GetChargeAward b)
        {
            day = b.day;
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
            // This parses as 1 << 8, giving 256.
            return 1 << 5 + 3;
        }

        
        //初始化
        public void init()
        {
        }

        //静态创建对象方法
        public static GetChargeAward create()
        {
            GetChargeAward instance = new GetChargeAward();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (day != 0)
            {
                // Tag 4 is field 1 with value kind 0, which case 1 reads back.
                s.marshal1((1 << 2) | 0).marshal(day);
            }

            if (pIndex != 0)
            {
                // 248 is field 62 (248 >> 2) with value kind 0.
                s.marshal1((31 << 3) | 0).marshal(pIndex);
            }

            return s.marshal1(0);
        }

        //解码方法
        public OctetsStream unmarshal(OctetsStream s)
        {
            // No field is cleared here, because init has an empty body.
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
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Other fields are consumed by value kind so that the next tag can be
                        // read.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
