/*
 * Holds a short guild summary (an id, a name, a level and two logo values) and turns it into an
 * OctetsStream and back. Each non-default field goes out as a header byte, tag << 2 with a 2-bit
 * wire kind, followed by its value, and a 0 byte ends the record; unmarshal reads headers until
 * that 0. The name uses wire kind 1 and the other fields kind 0. The constructors, reset, init and
 * assign all set name to a non-null value, which marshal relies on when it checks the length.
 */
namespace LanraRel.Bean
{
    /// <summary>
    /// 简单军团信息
    /// </summary>
    public class GuildSimpleInfo : IBean
    {
        public const int BEAN_TYPE = 2147287320;
        /** 数据集下标 **/
        public int pIndex;
        public long id;
        /// <summary>
        /// 主公名
        /// </summary>
        public string name;
        public int level;
        public int logo1;
        public int logo2;

        public GuildSimpleInfo(long id, string name, int level, int logo1, int logo2)
        {
            this.id = id;
            // A null name becomes the empty string, so marshal can read its Length.
            this.name = name ?? string.Empty;
            this.level = level;
            this.logo1 = logo1;
            this.logo2 = logo2;
        }

        public GuildSimpleInfo()
        {
            this.name = string.Empty;
        }

        /// <summary>
        /// 重置对象
        /// </summary>
        public void reset()
        {
            // name returns to the empty string; pIndex keeps its value.
            id = 0L;
            name = string.Empty;
            level = 0;
            logo1 = 0;
            logo2 = 0;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b"></param>
        public void assign(ref GuildSimpleInfo b)
        {
            id = b.id;
            // A null name on b becomes the empty string here as well; pIndex is not copied. A null
            // b throws.
            name = b.name ?? string.Empty;
            level = b.level;
            logo1 = b.logo1;
            logo2 = b.logo2;
        }

        /// <summary>
        /// 获取bean类型
        /// </summary>
        /// <returns></returns>
        public int Type()
        {
            return GuildSimpleInfo.BEAN_TYPE;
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
            // Runs first in unmarshal, so a stream without tag 2 leaves an empty name rather than
            // the one held before.
            name = string.Empty;
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <returns></returns>
        public static GuildSimpleInfo create()
        {
            GuildSimpleInfo o = new GuildSimpleInfo();
            return o;
        }

        /// <summary>
        /// 对象转字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // id is tag 1, header byte 4, written only when non-zero.
            if (id != 0L)
                s.marshal1(1 << 2).marshal(id);
            // An empty name is left out. The header 2 << 2 | 1 is 9, tag 2 with wire kind 1. name
            // must not be null here.
            if (name.Length > 0)
                s.marshal1(2 << 2 | 1).marshal(name);
            // level, logo1 and logo2 are tags 3, 4 and 5, each skipped at zero.
            if (level != 0)
                s.marshal1(3 << 2).marshal(level);
            if (logo1 != 0)
                s.marshal1(4 << 2).marshal(logo1);
            if (logo2 != 0)
                s.marshal1(5 << 2).marshal(logo2);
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
                // The byte splits into tag i >> 2 and wire kind i & 3; 9 gives tag 2, kind 1,
                // which is read as the name string.
                int i = s.unmarshalUInt1();
                int t = i & 0b11;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        id = s.unmarshalLong(t);
                        break;
                    case 2:
                        name = s.unmarshalString(t);
                        break;
                    case 3:
                        level = s.unmarshalInt(t);
                        break;
                    case 4:
                        logo1 = s.unmarshalInt(t);
                        break;
                    case 5:
                        logo2 = s.unmarshalInt(t);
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
