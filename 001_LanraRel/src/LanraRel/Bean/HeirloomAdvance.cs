/*
 * Defines HeirloomAdvance, which carries isEquiped and pos, and HeirloomAdvanceRe, which carries
 * ret, with type codes 153 and 154. Both encode each nonzero field as a tag byte (id << 2 | kind)
 * plus its value and close the record with a 0 byte. They decode by looping over tags until id 0
 * and skip ids they do not know.
 */
using Unique;

namespace LanraRel.Bean
{
    public class HeirloomAdvance : IBean
    {
        public const int BEAN_TYPE = 153;
        public int pIndex;
        /// <summary>
        /// Sent as wire id 1 (tag 4) only when nonzero; the code treats it as a plain int.
        /// </summary>
        public int isEquiped;
        /// <summary>
        /// Wire id 2, tag byte 8.
        /// </summary>
        public int pos;

        public HeirloomAdvance(int isEquiped, int pos)
        {
            this.isEquiped = isEquiped;
            this.pos = pos;
        }

        public HeirloomAdvance()
        {
        }

        /// <summary>
        /// Zeros the two data fields; pIndex is not cleared.
        /// </summary>
        public void reset()
        {
            isEquiped = 0;
            pos = 0;
        }

        /// <summary>
        /// Copies both data fields; pIndex is left alone.
        /// </summary>
        public void assign(ref HeirloomAdvance b)
        {
            this.isEquiped = b.isEquiped;
            this.pos = b.pos;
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
            return 256;
        }

        public void init()
        {
        }

        public static HeirloomAdvance create()
        {
            HeirloomAdvance ret = new HeirloomAdvance();
            return ret;
        }

        /// <summary>
        /// Example: isEquiped 1 and pos 3 write 4, the encoding of 1, 8, the encoding of 3, then 0;
        /// with both at 0 only the 0 byte is written.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {

            if (isEquiped != 0)
            { /* Protocol type.b.variable */
                s.marshal1(4).marshal(isEquiped);
            }
            if (pos != 0)
            { /* Protocol type.b.variable */
                s.marshal1(8).marshal(pos);
            }
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Tag 8 gives id 2, which is read into pos; tags may arrive in any order.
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
                        isEquiped = s.unmarshalInt(sk);
                        break;
                    case 2:
                        pos = s.unmarshalInt(sk);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(sk);
                        break;
                    default:
                        // Unknown ids are consumed according to their kind, so the following tags
                        // line up.
                        s.unmarshalSkipVar(sk);
                        break;
                }
            }
        }
        // codegen end
    }
    /// <summary>
    /// Reply message with a single ret value under wire id 1.
    /// </summary>
    public class HeirloomAdvanceRe : IBean
    {
        public const int BEAN_TYPE = 154;
        public int pIndex;
        public int ret;

        public HeirloomAdvanceRe(int ret)
        {
            this.ret = ret;
        }

        public HeirloomAdvanceRe()
        {
        }

        public void reset()
        {
            ret = 0;
        }

        public void assign(ref HeirloomAdvanceRe b)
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
            return 256;
        }

        public void init()
        {
        }

        public static HeirloomAdvanceRe create()
        {
            HeirloomAdvanceRe ret = new HeirloomAdvanceRe();
            return ret;
        }

        /// <summary>
        /// Writes ret under tag 4 only if it is nonzero, pIndex under 248, then 0.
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
        /// Recognises ids 1 and 62 and skips all others.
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
