/*
 * Sends rankId, realTime and a long rid with the response index, as fields 1, 2, 3 and 62 of an
 * OctetsStream. marshal writes each value only when it is non-zero and closes with a zero byte.
 * unmarshal reads tags until that byte and skips any field it does not handle. init is empty, so
 * fields missing from the input keep the object's earlier values, and decoding into a fresh
 * instance from create gives zeros.
 */
using LanraRel.Bean;
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetCSRank : IBean
    {
        public const int BEAN_TYPE = 3318;
        //此协议响应索引
        public int pIndex;

        public int rankId;

        public int realTime;

        public long rid;

        //构造函数
        public GetCSRank(int rankId, int realTime, long rid)
        {
            this.rankId = rankId;
            this.realTime = realTime;
            this.rid = rid;
        }

        public GetCSRank()
        {
        }

        // 重置
        public void reset()
        {
            // pIndex keeps its value through reset.
            rankId = 0;
            realTime = 0;
            rid = 0L;
        }

        //赋值
        public void assign(ref GetCSRank b)
        {
            rankId = b.rankId;
            realTime = b.realTime;
            rid = b.rid;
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
        }

        //静态创建对象方法
        public static GetCSRank create()
        {
            GetCSRank instance = new GetCSRank();
            return instance;
        }
        //编码方法
        public OctetsStream marshal(OctetsStream s)
        {
            if (rankId != 0)
            {
                s.marshal1((1 << 2) | 0).marshal(rankId);
            }

            if (realTime != 0)
            {
                // (2 << 2) | 0 is 8, which decodes as field 2 (8 >> 2), realTime.
                s.marshal1((2 << 2) | 0).marshal(realTime);
            }

            if (rid != 0L)
            {
                // rid is written with the long overload, and unmarshal reads it with
                // unmarshalLong, while the int fields use unmarshalInt.
                s.marshal1((3 << 2) | 0).marshal(rid);
            }

            if (pIndex != 0)
            {
                // The tag 248 is field 62 with value kind 0.
                s.marshal1((31 << 3) | 0).marshal(pIndex);
            }

            return s.marshal1(0);
        }

        //解码方法
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does nothing here, so no field is cleared before reading.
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
                        rankId = s.unmarshalInt(vtype);
                        break;
                    case 2:
                        realTime = s.unmarshalInt(vtype);
                        break;
                    case 3:
                        rid = s.unmarshalLong(vtype);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(vtype);
                        break;

                    default:
                        // An unrecognised field is skipped by its value kind.
                        s.unmarshalSkipVar(vtype);
                        break;
                }
            }
        }
    }
}
