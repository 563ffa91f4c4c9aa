/*
 * Sends only the response index. marshal writes pIndex as field 62 when it is non-zero, followed
 * by a zero end byte. unmarshal reads tags until that byte, keeps field 62 and skips everything
 * else. reset, assign and init do nothing, so pIndex survives them.
 */
using LanraRel.Bean;
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetContLoginInfo : IBean
    {
        public const int BEAN_TYPE = 11216;
        //此协议响应索引
        public int pIndex;

        //构造函数

        public GetContLoginInfo()
        {
        }

        // 重置
        public void reset()
        {
        }

        //赋值
        public void assign(ref GetContLoginInfo b)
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
            // 1 << 5 + 3 is 1 << 8, which is 256.
            return 1 << 5 + 3;
        }

        
        //初始化
        public void init()
        {
        }

        //静态创建对象方法
        public static GetContLoginInfo create()
        {
            GetContLoginInfo instance = new GetContLoginInfo();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {

            if (pIndex != 0)
            {
                // (31 << 3) | 0 is 248, which is field 62 (248 >> 2) with value kind 0.
                s.marshal1((31 << 3) | 0).marshal(pIndex);
            }

            // The zero byte marks the end of the bean for unmarshal's case 0.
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
                // Shifting off the two value-kind bits leaves the field id.
                switch (temp >> 2)
                {
                    case 0:
                        return s;

                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // Any field other than 62 is skipped by its value kind.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
