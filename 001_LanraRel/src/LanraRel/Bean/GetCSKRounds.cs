/*
 * Sends only the response index pIndex. marshal writes pIndex as field 62 when it is non-zero,
 * then a zero end byte. unmarshal reads tags until that byte, keeps field 62 and skips every other
 * field. reset, assign and init have empty bodies, so pIndex survives all three.
 */
using LanraRel.Bean;
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetCSKRounds : IBean
    {
        public const int BEAN_TYPE = 3401;
        //此协议响应索引
        public int pIndex;

        //构造函数

        public GetCSKRounds()
        {
        }

        // 重置
        public void reset()
        {
        }

        //赋值
        public void assign(ref GetCSKRounds b)
        {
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
            // This parses as 1 << 8, since + binds tighter than <<, so it returns 256.
            return 1 << 5 + 3;
        }


        //初始化
        public void init()
        {
        }

        //静态创建对象方法
        public static GetCSKRounds create()
        {
            GetCSKRounds instance = new GetCSKRounds();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {

            if (pIndex != 0)
            {
                // The tag 248 decodes as field 62 (248 >> 2) with value kind 0.
                s.marshal1((31 << 3) | 0).marshal(pIndex);
            }

            // The closing zero byte is what unmarshal's case 0 waits for.
            return s.marshal1(0);
        }

        //解码方法
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (;;)
            {
                // The low two bits pick the value kind, and the rest is the field id.
                int temp = s.unmarshalUInt1();
                int vtype = temp & 3;
                switch (temp >> 2)
                {
                    case 0:
                        return s;

                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Any other field id is skipped by its value kind, so decoding continues
                        // past it.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
