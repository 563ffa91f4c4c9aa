/*
 * Defines two messages: GuildWelfare holds four integer fields and GuildWelfareRe carries a single
 * ret value, with type codes 2011 and 2012. Both use the same tag-byte scheme: each nonzero field
 * is written as a byte of (id << 2 | kind) followed by its value, and a 0 byte ends the record.
 * Their unmarshal methods loop over tags until that 0 and skip ids they do not recognise.
 */
using Unique;

namespace LanraRel.Bean
{
    public class GuildWelfare : IBean
    {
        public int pIndex;
        public const int BEAN_TYPE = 2011;
        /// <summary>
        /// leader, viceLeader, elite and member use wire ids 1 to 4, so their tag bytes are 4, 8,
        /// 12 and 16, all kind 0.
        /// </summary>
        public int leader;
        public int viceLeader;
        public int elite;
        public int member;

        public GuildWelfare(int leader, int viceLeader, int elite, int member)
        {
            this.leader = leader;
            this.viceLeader = viceLeader;
            this.elite = elite;
            this.member = member;
        }

        /// <summary>
        /// Fields stay 0, so marshal writes only the closing 0 byte unless pIndex is set.
        /// </summary>
        public GuildWelfare()
        {
        }

        /// <summary>
        /// Zeros the four fields; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            leader = 0;
            viceLeader = 0;
            elite = 0;
            member = 0;
        }

        /// <summary>
        /// Copies the four fields only; pIndex is not copied.
        /// </summary>
        public void assign(ref GuildWelfare b)
        {
            this.leader = b.leader;
            this.viceLeader = b.viceLeader;
            this.elite = b.elite;
            this.member = b.member;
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
        }

        /* 可预分配的空间大小 */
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

        /// <summary>
        /// Empty, so unmarshal clears nothing first and a reused object keeps earlier values for
        /// any field absent from the stream.
        /// </summary>
        public void init()
        {
        }

        public static GuildWelfare create()
        {
            GuildWelfare ret = new GuildWelfare();
            return ret;
        }

        /// <summary>
        /// Example: leader 3, member 1 and the others 0 writes 4, the value 3, 16, the value 1,
        /// then 0; viceLeader and elite are omitted.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {

            if (leader != 0)
            { /* Protocol type.b.variable */
                s.marshal1(4).marshal(leader);
            }
            if (viceLeader != 0)
            { /* Protocol type.b.variable */
                s.marshal1(8).marshal(viceLeader);
            }
            if (elite != 0)
            { /* Protocol type.b.variable */
                s.marshal1(12).marshal(elite);
            }
            if (member != 0)
            { /* Protocol type.b.variable */
                s.marshal1(16).marshal(member);
            }
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Reads tag bytes until id 0; tag 16 gives id 4 and kind 0 and is read as member.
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
                        leader = s.unmarshalInt(sk);
                        break;
                    case 2:
                        viceLeader = s.unmarshalInt(sk);
                        break;
                    case 3:
                        elite = s.unmarshalInt(sk);
                        break;
                    case 4:
                        member = s.unmarshalInt(sk);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(sk);
                        break;
                    default:
                        // Skips the value of an unknown id using its kind bits.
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
    public class GuildWelfareRe : IBean
    {
        public int pIndex;
        public const int BEAN_TYPE = 2012;
        /// <summary>
        /// Omitted from the stream when 0.
        /// </summary>
        public int ret;

        public GuildWelfareRe(int ret)
        {
            this.ret = ret;
        }

        public GuildWelfareRe()
        {
        }

        public void reset()
        {
            ret = 0;
        }

        public void assign(ref GuildWelfareRe b)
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
        }

        /* 可预分配的空间大小 */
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

        public static GuildWelfareRe create()
        {
            GuildWelfareRe ret = new GuildWelfareRe();
            return ret;
        }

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
        /// Same loop as GuildWelfare.unmarshal, with only ids 1 and 62 recognised.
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
