/*
 * Wraps a ret code and a nested RechargeBackInfo bean and encodes them with the tag-byte format,
 * with the nested bean under id 2 and kind 2. marshal writes the nested bean in place and removes
 * it again if it produced only its tag and terminator, so an empty nested bean adds no bytes.
 * unmarshal first replaces rechargeBackInfo with a fresh object through init, then fills that
 * object from the stream.
 */
using Unique;

/** 由于充值订单回馈信息太长超过使用的最大协议长度，因此采用此协议发送
 来分次发送消息*/
namespace LanraRel.Bean
{
    public class InformRechargeBackInfo : IBean
    {
        public int pIndex;
        public const int BEAN_TYPE = 11001029;
        public int ret;
        /// <summary>
        /// Created by the default constructor and by init; the two-argument constructor stores the
        /// given reference as is.
        /// </summary>
        public RechargeBackInfo rechargeBackInfo;

        public InformRechargeBackInfo(int ret, RechargeBackInfo rechargeBackInfo)
        {
            this.ret = ret;
            this.rechargeBackInfo = rechargeBackInfo;
        }

        public InformRechargeBackInfo()
        {
            rechargeBackInfo = RechargeBackInfo.create();
        }

        public void reset()
        {
            ret = 0;
            // Resets the nested bean in place instead of replacing it.
            rechargeBackInfo.reset();
        }

        public void assign(ref InformRechargeBackInfo b)
        {
            this.ret = b.ret;

            // Calls assign on this object's existing nested instance instead of taking b's
            // reference.
            this.rechargeBackInfo.assign(ref b.rechargeBackInfo);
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
        /// Gives unmarshal a new nested object, so an object decoded earlier and still held
        /// elsewhere is not overwritten.
        /// </summary>
        public void init()
        {
            rechargeBackInfo = RechargeBackInfo.create();
        }

        public static InformRechargeBackInfo create()
        {
            InformRechargeBackInfo ret = new InformRechargeBackInfo();
            return ret;
        }

        public OctetsStream marshal(OctetsStream s)
        {

            if (ret != 0)
            { /* Protocol type.b.variable */
                s.marshal1(4).marshal(ret);
            }
            // Records the stream size so that writing an empty nested bean can be undone.
            int maStart = s.size();
            // Tag byte 2 << 2 | 2 = 10: id 2 with kind 2, a nested bean.
            rechargeBackInfo.marshal(s.marshal1(2 << 2 | 2));
            // An empty nested bean writes tag 10 and its own closing 0, which is 2 bytes and below
            // 3, so the stream is cut back to maStart; any nested field pushes the size to at
            // least 3.
            if (s.size() - maStart < 3) { /* empty bean, reset position to origin */
                s.resize(maStart);
            }
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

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
                    case 2:
                        // A kind 2 entry under id 2 is passed to the nested bean's decoder.
                        s.unmarshalBean(rechargeBackInfo, sk);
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
