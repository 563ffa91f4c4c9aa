/*
 * A request message holding an int type and a search string, encoded as tagged fields on an
 * OctetsStream. The int goes out as field 1 with wire type 0 and the string as field 2 with wire
 * type 1, each only when non-zero or non-empty. pIndex follows as field 62, then the 0 end byte.
 * unmarshal resets the string and then reads tags until that byte.
 */
using System;
using Unique;

namespace LanraRel.Bean
{
    public class GetGuilds : IBean
    {
        // bean type
        public const int BEAN_TYPE = 297;

        // protocol index
        public int pIndex = 0;
        
        public int type = 0; //报名类型

        public string query = ""; //搜索条件


        public GetGuilds(int type, string query)
        {
            this.type = type;
            // query is kept non-null by the constructors, reset, assign and init, since marshal
            // reads query.Length.
            this.query = query ?? string.Empty;
        }

        public GetGuilds()
        {
            query = string.Empty;
        }

        // 重置对象，使新建等价于重用
        public void reset()
        {
            type = 0;
            query = string.Empty;
        }

        // 作用等价于先 reset 然后 unmarshal，性能忽略不计
        public void assign(ref GetGuilds b)
        {
            type = b.type;
            query = b.query ?? string.Empty;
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
            // Only the string is reset; type keeps its old value when field 1 is absent from the
            // stream.
            query = string.Empty;
        }

        public static GetGuilds create()
        {
            var bean = new GetGuilds();
            return bean;
        }

        // 将数据编码到八元组流
        public OctetsStream marshal(OctetsStream s)
        {
            if (type != 0)
                s.marshal1(1*4+0).marshal(type); // marshal int

            // 2*4+1 = 9 is field 2 with wire type 1, which unmarshalString reads back in case 2.
            if (query.Length > 0)
                s.marshal1(2*4+1).marshal(query); // marshal string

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
                    case 1: // type
                        // The local type holds the wire type and shadows the field, so this.type
                        // is needed to store the decoded value.
                        this.type = s.unmarshalInt(type);
                        break;
                    case 2: // query
                        query = s.unmarshalString(type);
                        break;
                    case 62: // pIndex
                        pIndex = s.unmarshalInt(type);
                        break;
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
