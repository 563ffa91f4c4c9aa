/*
 * Holds one guild invitation, a nested RankGuildInfo record and the invite start time, and turns
 * it into an OctetsStream and back. marshal writes each non-default field as a header byte, which
 * is the field tag shifted left by 2 with a 2-bit wire kind below it, followed by the value, and
 * closes with a 0 byte. unmarshal calls init, then reads headers until that 0 and routes each tag
 * to its field. Both constructors and init create the nested record, so reset, assign and marshal
 * call into it directly.
 */
namespace LanraRel.Bean
{
    public class GuildInviteInfo : IBean
    {
        public const int BEAN_TYPE = 2147287312;
        /** 数据集下标 **/
        public int pIndex;
        /// <summary>
        /// Tag 1 on the wire. The argument constructor stores the caller's object itself, not a
        /// copy, so changes made through the caller's reference show up here.
        /// </summary>
        public RankGuildInfo rankGuildInfo;
        /// <summary>
        /// 邀请开始时间
        /// </summary>
        public long inviteMS;

        public GuildInviteInfo(RankGuildInfo rankGuildInfo, long inviteMS)
        {
            // A null record is replaced with a fresh one here, so rankGuildInfo is never null for
            // marshal, reset or assign.
            this.rankGuildInfo = rankGuildInfo ?? RankGuildInfo.create();
            this.inviteMS = inviteMS;
        }

        public GuildInviteInfo()
        {
            this.rankGuildInfo = RankGuildInfo.create();
        }

        /// <summary>
        /// 重置对象
        /// </summary>
        public void reset()
        {
            // Clears the nested record in place rather than replacing it; pIndex keeps its value.
            rankGuildInfo.reset();
            inviteMS = 0L;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b"></param>
        public void assign(ref GuildInviteInfo b)
        {
            // Copies through the nested record's own assign, so this object keeps its own
            // instance; pIndex is not copied, and a null b throws.
            rankGuildInfo.assign(ref b.rankGuildInfo);
            inviteMS = b.inviteMS;
        }

        /// <summary>
        /// 获取bean类型
        /// </summary>
        /// <returns></returns>
        public int Type()
        {
            return GuildInviteInfo.BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        /// <summary>
        /// 获取bean初始化大小
        /// </summary>
        /// <returns></returns>
        public int initSize()
        {
            return 1 << 6;
        }

        /// <summary>
        /// 获取bean下标
        /// </summary>
        /// <returns></returns>
        public int getPIndex()
        {
            return pIndex;
        }

        /// <summary>
        /// 设置下标
        /// </summary>
        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        /// <summary>
        /// 获取最大长度
        /// </summary>
        /// <returns></returns>
        public int maxSize()
        {
            return 1 << 10;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void init()
        {
            // Runs first in unmarshal, so decoding fills a new nested record instead of the
            // instance held before.
            rankGuildInfo = RankGuildInfo.create();
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <returns></returns>
        public static GuildInviteInfo create()
        {
            GuildInviteInfo o = new GuildInviteInfo();
            return o;
        }

        /// <summary>
        /// 对象转字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public OctetsStream marshal(OctetsStream s)
        {
            int oldSize = s.size();
            // The header 1 << 2 | 2 is the byte 6: tag 1, with wire kind 2 for a nested record.
            rankGuildInfo.marshal(s.marshal1(1 << 2 | 2));
            // An empty nested record adds only its header and its own 0 terminator, 2 bytes.
            // Growth below 3 means it carried nothing, so the stream is cut back to oldSize and
            // tag 1 is left out; unmarshal then keeps the fresh record from init.
            if (s.size() - oldSize < 3)
                s.resize(oldSize);
            // Zero is not written. Tag 2 uses wire kind 0, and tag 62 below carries pIndex the
            // same way.
            if (inviteMS != 0L)
                s.marshal1(2 << 2).marshal(inviteMS);
            if (pIndex != 0)
                s.marshal1(62 << 2).marshal(pIndex);
            // The closing 0 is tag 0, which ends the loop in unmarshal.
            return s.marshal1(0);
        }

        /// <summary>
        /// 字节数组转对象
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            while (true)
            {
                // Each header splits into tag i >> 2 and wire kind t = i & 3; the byte 6 written
                // by marshal gives tag 1, kind 2.
                int i = s.unmarshalUInt1();
                int t = i & 0b11;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        s.unmarshalBean(rankGuildInfo, t);
                        break;
                    case 2:
                        inviteMS = s.unmarshalLong(t);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(t);
                        break;
                    // Unknown tags are skipped according to their wire kind, so a stream carrying
                    // extra fields still decodes.
                    default:
                        s.unmarshalSkipVar(t);
                        break;
                }
            }
        }
    }

}
