/*
 * Carries one string, friendIs, and encodes it with the tag-byte format. A nonempty string is
 * written after tag byte 5 (id 1, kind 1), pIndex after 248, and a 0 byte closes the record. The
 * constructors, reset, assign and init keep the string non-null, since marshal reads its Length.
 */
using Unique;

namespace LanraRel.Bean
{
    public class InviteFriendAsk : IBean
    {
        public int pIndex;
        public const int BEAN_TYPE = 3001;
        public string friendIs;

        public InviteFriendAsk(string friendIs)
        {
            // A null argument becomes an empty string.
            this.friendIs = friendIs ?? string.Empty;
        }

        public InviteFriendAsk()
        {
            friendIs = string.Empty;
        }

        public void reset()
        {
            friendIs = string.Empty;
        }

        public void assign(ref InviteFriendAsk b)
        {
            this.friendIs = b.friendIs ?? string.Empty;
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

        /// <summary>
        /// Runs before decoding, so a stream without id 1 leaves friendIs empty.
        /// </summary>
        public void init()
        {
            friendIs = string.Empty;
        }

        public static InviteFriendAsk create()
        {
            InviteFriendAsk ret = new InviteFriendAsk();
            return ret;
        }

        public OctetsStream marshal(OctetsStream s)
        {

            // An empty string is not written.
            if (friendIs.Length > 0)
            { /* Protocol type.b.variable */
                s.marshal1(5).marshal(friendIs);
            }
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Tag 5 gives 5 &amp; 3 = 1 and 5 &gt;&gt; 2 = 1, so the value is read as a string into
        /// friendIs.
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
                        friendIs = s.unmarshalString(sk);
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
