/*
 * Defines IncreaseExposure, a message with no data fields, and its reply IncreaseExposureRe, which
 * carries one ret value; their type codes are 289 and 290. Both use the tag-byte stream format:
 * each nonzero field is a byte (id << 2 | kind) plus its value, and a 0 byte ends the record.
 * Reading stops at that 0 and skips unknown ids. With pIndex at 0, IncreaseExposure marshals to
 * the single 0 byte.
 */
using Unique;

namespace LanraRel.Bean
{
    public class IncreaseExposure : IBean
    {
        /// <summary>
        /// Wire id 62, tag byte 248; the only field this message can carry.
        /// </summary>
        public int pIndex;
        public const int BEAN_TYPE = 289;

        public IncreaseExposure()
        {
        }

        /// <summary>
        /// Nothing to clear; pIndex is the only field and is left as is.
        /// </summary>
        public void reset()
        {
        }

        /// <summary>
        /// There are no data fields to copy.
        /// </summary>
        public void assign(ref IncreaseExposure b)
        {
        }

        /** 返回协议类型 可能是int long string byte ISerializable等类型,非封包类型*/
        public int Type()
        {
            return BEAN_TYPE;
        }

        /** 返回协议引用的原始类型 ，在实现协议类时可直接返回0 int long string byte ISerializable*/
        public int reType()
        {
            return 0;
        }/* 可预分配的空间大小 */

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

        /* 最大接收数据 */
        public int maxSize()
        {
            return 1024;
        }

        public void init()
        {
        }

        public static IncreaseExposure create()
        {
            IncreaseExposure ret = new IncreaseExposure();
            return ret;
        }

        /// <summary>
        /// Only pIndex can be written; when it is 0 the output is one 0 byte.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Any tag other than id 0 and id 62 is skipped, so a stream with extra fields still
        /// decodes here.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            while (true)
            {
                int first = s.unmarshalUInt1();
                int sk = first & 3;
                int _id = first >> 2;
                switch (_id)
                {
                    case 0: return s;
                    case 62:
                        pIndex = s.unmarshalInt(sk);
                        break;
                    default:
                        s.unmarshalSkipVar(sk);
                        break;
                }
            }
        }
        // codegen end
    }
    /// <summary>
    /// Reply message with one ret value under wire id 1, tag byte 4.
    /// </summary>
    public class IncreaseExposureRe : IBean
    {
        public int pIndex;
        public const int BEAN_TYPE = 290;
        public int ret;

        public IncreaseExposureRe(int ret)
        {
            this.ret = ret;
        }

        public IncreaseExposureRe()
        {
        }

        /// <summary>
        /// Zeros ret; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            ret = 0;
        }

        public void assign(ref IncreaseExposureRe b)
        {
            this.ret = b.ret;
        }

        /** 返回协议类型 可能是int long string byte ISerializable等类型,非封包类型*/
        public int Type()
        {
            return BEAN_TYPE;
        }

        /** 返回协议引用的原始类型 ，在实现协议类时可直接返回0 int long string byte ISerializable*/
        public int reType()
        {
            return 0;
        }/* 可预分配的空间大小 */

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

        /* 最大接收数据 */
        public int maxSize()
        {
            return 1024;
        }

        public void init()
        {
        }

        public static IncreaseExposureRe create()
        {
            IncreaseExposureRe ret = new IncreaseExposureRe();
            return ret;
        }

        /// <summary>
        /// ret 0 is omitted; since init is empty, a reused reader then keeps its previous ret.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {

            if (ret != 0)
            { /* Protocol type.b.variable */
                s.marshal1(4).marshal(ret);
            }
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Loops over tags until id 0, recognising only ids 1 and 62.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            while (true)
            {
                int first = s.unmarshalUInt1();
                int sk = first & 3;
                int _id = first >> 2;
                switch (_id)
                {
                    case 0: return s;
                    case 1:
                        ret = s.unmarshalInt(sk);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(sk);
                        break;
                    default:
                        s.unmarshalSkipVar(sk);
                        break;
                }
            }
        }
        // codegen end
    }
}
