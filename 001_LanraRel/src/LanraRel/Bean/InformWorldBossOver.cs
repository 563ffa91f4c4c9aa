/*
 * Carries a world boss result with an award id, the id of the last attacker, a rank and a ret
 * code, and encodes it with the tag-byte format. Each nonzero field goes out as a tag (id << 2)
 * plus its value, using ids 1 to 4, while pIndex uses id 62 and a 0 byte ends the record.
 * unmarshal reads tags until that 0 and skips unknown ids.
 */
using Unique;

/** 世界Boss结束，通知面副本场景玩家，统一每类消息每次默认只发1000条，如有其他数量再额外修改*/
namespace LanraRel.Bean
{
    public class InformWorldBossOver : IBean
    {
        public int pIndex;
        public const int BEAN_TYPE = 1267;
        /// <summary>
        /// Wire id 1, tag 4.
        /// </summary>
        public int awardId;/** 奖励ID */
        /// <summary>
        /// The only long field; wire id 2, tag 8.
        /// </summary>
        public long lastAttackRid;/** 收尾玩家 */
        /// <summary>
        /// Wire id 3, tag 12; a rank of 0 is not sent, so it looks the same as an absent rank.
        /// </summary>
        public int rank;/** 排名 */
        /// <summary>
        /// Wire id 4, tag 16.
        /// </summary>
        public int ret;/** 玩家没有参加世界boss */

        public InformWorldBossOver(int awardId, long lastAttackRid, int rank, int ret)
        {
            this.awardId = awardId;
            this.lastAttackRid = lastAttackRid;
            this.rank = rank;
            this.ret = ret;
        }

        public InformWorldBossOver()
        {
        }

        public void reset()
        {
            awardId = 0;
            lastAttackRid = 0;
            rank = 0;
            ret = 0;
        }

        public void assign(ref InformWorldBossOver b)
        {
            this.awardId = b.awardId;
            this.lastAttackRid = b.lastAttackRid;
            this.rank = b.rank;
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
            // Larger than the 256 or 1024 that the other beans here return.
            return 65536;
        }

        public void init()
        {
        }

        public static InformWorldBossOver create()
        {
            InformWorldBossOver ret = new InformWorldBossOver();
            return ret;
        }

        /// <summary>
        /// Example: awardId 5 and rank 2, with the others 0, writes 4, the encoding of 5, 12, the
        /// encoding of 2, then 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {

            if (awardId != 0)
            { /* Protocol type.b.variable */
                s.marshal1(4).marshal(awardId);
            }
            if (lastAttackRid != 0)
            { /* Protocol type.b.variable */
                s.marshal1(8).marshal(lastAttackRid);
            }
            if (rank != 0)
            { /* Protocol type.b.variable */
                s.marshal1(12).marshal(rank);
            }
            if (ret != 0)
            { /* Protocol type.b.variable */
                s.marshal1(16).marshal(ret);
            }
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            return s.marshal1(0);
        }

        /// <summary>
        /// Tag 8 gives id 2, which is read as a long into lastAttackRid; the other data ids are
        /// read as int.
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
                        awardId = s.unmarshalInt(sk);
                        break;
                    case 2:
                        lastAttackRid = s.unmarshalLong(sk);
                        break;
                    case 3:
                        rank = s.unmarshalInt(sk);
                        break;
                    case 4:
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
