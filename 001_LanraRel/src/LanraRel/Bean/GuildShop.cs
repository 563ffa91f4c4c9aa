/*
 * Holds a guild shop's level and the time of its last level-up, and turns them into an
 * OctetsStream and back. marshal writes each non-zero field as a header byte (tag << 2 with wire
 * kind 0) and its value, then a closing 0 byte. unmarshal reads headers until that 0, storing tags
 * 1, 2 and 62 and skipping the rest. With no nested objects or lists, init has nothing to set up.
 */
namespace LanraRel.Bean
{
    /// <summary>
    /// 军团商店科技
    /// </summary>
    public class GuildShop : IBean
    {
        public const int BEAN_TYPE = 2147287553;
        /** 数据集下标 **/
        public int pIndex;
        /// <summary>
        /// 等级
        /// </summary>
        public int level;
        /// <summary>
        /// 上次等级提升时间
        /// </summary>
        public long lastUpTime;

        /// <summary>
        /// Stores both values as given; no range is checked.
        /// </summary>
        public GuildShop(int level, long lastUpTime)
        {
            this.level = level;
            this.lastUpTime = lastUpTime;
        }

        public GuildShop()
        {
        }

        /// <summary>
        /// 重置对象
        /// </summary>
        public void reset()
        {
            // Zeroes level and lastUpTime; pIndex keeps its value.
            level = 0;
            lastUpTime = 0L;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b"></param>
        public void assign(ref GuildShop b)
        {
            // Copies the two values from b; pIndex is not copied, and a null b throws.
            level = b.level;
            lastUpTime = b.lastUpTime;
        }

        /// <summary>
        /// 获取bean类型
        /// </summary>
        /// <returns></returns>
        public int Type()
        {
            return GuildShop.BEAN_TYPE;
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
            return 1 << 4;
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
            return 1 << 16;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void init()
        {
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <returns></returns>
        public static GuildShop create()
        {
            GuildShop o = new GuildShop();
            return o;
        }

        /// <summary>
        /// 对象转字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // A field at zero is left out. level goes as tag 1, so its header byte is 1 << 2 = 4.
            if (level != 0)
                s.marshal1(1 << 2).marshal(level);
            // lastUpTime is tag 2, header byte 8; pIndex uses tag 62, header byte 248.
            if (lastUpTime != 0L)
                s.marshal1(2 << 2).marshal(lastUpTime);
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
                // The tag is i >> 2 and the wire kind is i & 3; the header byte 4 gives tag 1,
                // kind 0, which is read into level.
                int i = s.unmarshalUInt1();
                int t = i & 0b11;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        level = s.unmarshalInt(t);
                        break;
                    case 2:
                        lastUpTime = s.unmarshalLong(t);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(t);
                        break;
                    default:
                        // Unknown tags are skipped according to their wire kind, so extra fields
                        // do not stop decoding.
                        s.unmarshalSkipVar(t);
                        break;
                }
            }
        }
    }

}
