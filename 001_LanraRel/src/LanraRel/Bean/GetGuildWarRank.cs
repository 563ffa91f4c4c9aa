/*
 * A request message holding a territory id, a rank type and a player id, encoded to and decoded
 * from an OctetsStream as tagged fields. Each tag byte packs a field number times 4 plus a wire
 * type in the low two bits. marshal writes only non-zero fields, then pIndex as field 62, then a 0
 * byte that ends the message. unmarshal loops over tags until it reads that 0.
 */
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetGuildWarRank : IBean
    {
        // bean type
        public const int BEAN_TYPE = 122012;

        // protocol index
        public int pIndex = 0;
        
        public int territoryId = 0; //域id

        public int rankType = 0; //排行榜类型

        public long rid = 0; //玩家ID,为0或者领取0等级时便查询家族


        public GetGuildWarRank(int territoryId, int rankType, long rid)
        {
            this.territoryId = territoryId;
            this.rankType = rankType;
            this.rid = rid;
        }

        public GetGuildWarRank()
        {
            // nothing
        }

        // 重置对象，使新建等价于重用
        public void reset()
        {
            territoryId = 0;
            rankType = 0;
            rid = 0;
        }

        // 作用等价于先 reset 然后 unmarshal，性能忽略不计
        public void assign(ref GetGuildWarRank b)
        {
            territoryId = b.territoryId;
            rankType = b.rankType;
            rid = b.rid;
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
            return 256;
        }

        public void init()
        {
            // nothing
        }

        public static GetGuildWarRank create()
        {
            var bean = new GetGuildWarRank();
            return bean;
        }

        // 将数据编码到八元组流
        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 1*4+0 = 4 is field 1 with wire type 0, the type used by both the int and long
            // fields here; a zero value writes nothing.
            if (territoryId != 0)
                s.marshal1(1*4+0).marshal(territoryId); // marshal int

            if (rankType != 0)
                s.marshal1(1*4+0+1*4).marshal(rankType); // marshal int

            if (rid != 0)
                s.marshal1(1*4+0+2*4).marshal(rid); // marshal long

            // pIndex goes out as field 62 (tag 248); reset leaves it unchanged and assign does not
            // copy it.
            if (pIndex != 0)
                s.marshal1(0*4+0+62*4).marshal(pIndex);

            return s.marshal1(0*4+0); // end mark
        }

        // 从八元组流解码数据
        // 若解码出异常，返回时流的位置保证不变，对象部分赋值
        public OctetsStream unmarshal(OctetsStream s)
        {
            // init does nothing here, so fields missing from the stream keep their current values.
            // Because marshal omits zeros, decoding into an object whose rid is 5 leaves rid at 5
            // when the sender's rid was 0.
            init();

            for (;;)
            {
                var tag = s.unmarshalUInt1();
                var type = tag & 3;

                // tag >> 2 gives the field number and tag & 3 the wire type; tag 12 gives field 3
                // (rid) with type 0.
                switch (tag >> 2)
                {
                    case 0: return s;
                    case 1: // territoryId
                        territoryId = s.unmarshalInt(type);
                        break;
                    case 2: // rankType
                        rankType = s.unmarshalInt(type);
                        break;
                    case 3: // rid
                        rid = s.unmarshalLong(type);
                        break;
                    case 62: // pIndex
                        pIndex = s.unmarshalInt(type);
                        break;
                    default:
                        // Unknown field numbers are skipped by their wire type, so the loop still
                        // reaches the end mark.
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
