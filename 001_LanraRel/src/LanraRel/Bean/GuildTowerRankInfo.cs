/*
 * Holds one entry of a guild tower ranking (a nested RoleInfo record, a total damage, an equipped
 * title id and a role id) and turns it into an OctetsStream and back. marshal writes tagged
 * fields, each one header byte of tag << 2 plus a 2-bit wire kind followed by the value. It leaves
 * out zeros and an empty nested record and ends with a 0 byte. unmarshal calls init to create a
 * new nested record, then reads headers until that 0; reset and assign work on the existing nested
 * instance instead.
 */
namespace LanraRel.Bean
{
    public class GuildTowerRankInfo : IBean
    {
        public const int BEAN_TYPE = 121404;
        /** 数据集下标 **/
        public int pIndex;
        /// <summary>
        /// Tag 1 on the wire; set by both constructors and by init.
        /// </summary>
        public RoleInfo roleInfo;
        /// <summary>
        /// 伤害总值
        /// </summary>
        public long damage;
        /// <summary>
        /// 激活的称号id
        /// </summary>
        public int equipedTitleId;
        /// <summary>
        /// 角色的rid
        /// </summary>
        public long rid;

        public GuildTowerRankInfo(RoleInfo roleInfo, long damage, int equipedTitleId, long rid)
        {
            // The caller's record is copied into a new instance through assign, so it is not kept;
            // a null argument leaves an empty record.
            this.roleInfo = RoleInfo.create();
            if (roleInfo != null)
                this.roleInfo.assign(ref roleInfo);
            this.damage = damage;
            this.equipedTitleId = equipedTitleId;
            this.rid = rid;
        }

        public GuildTowerRankInfo()
        {
            this.roleInfo = RoleInfo.create();
        }

        /// <summary>
        /// 重置对象
        /// </summary>
        public void reset()
        {
            // Clears the nested record in place; pIndex keeps its value.
            roleInfo.reset();
            damage = 0L;
            equipedTitleId = 0;
            rid = 0L;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b"></param>
        public void assign(ref GuildTowerRankInfo b)
        {
            // Copies through the nested record's own assign; pIndex is not copied and a null b
            // throws.
            roleInfo.assign(ref b.roleInfo);
            damage = b.damage;
            equipedTitleId = b.equipedTitleId;
            rid = b.rid;
        }

        /// <summary>
        /// 获取bean类型
        /// </summary>
        /// <returns></returns>
        public int Type()
        {
            return GuildTowerRankInfo.BEAN_TYPE;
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
            return 1 << 8;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void init()
        {
            // Gives unmarshal a new nested record, so decoding does not write into the instance
            // held before.
            roleInfo = RoleInfo.create();
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <returns></returns>
        public static GuildTowerRankInfo create()
        {
            GuildTowerRankInfo o = new GuildTowerRankInfo();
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
            // Header 6 is tag 1 with wire kind 2 for a nested record.
            roleInfo.marshal(s.marshal1(1 << 2 | 2));
            // An empty record adds only its header and its 0 terminator, 2 bytes. When growth is
            // under 3, the stream is cut back to oldSize and tag 1 is left out.
            if (s.size() - oldSize < 3)
                s.resize(oldSize);
            // damage, equipedTitleId and rid are tags 2, 3 and 4, written only when non-zero.
            if (damage != 0L)
                s.marshal1(2 << 2).marshal(damage);
            if (equipedTitleId != 0)
                s.marshal1(3 << 2).marshal(equipedTitleId);
            if (rid != 0L)
                s.marshal1(4 << 2).marshal(rid);
            if (pIndex != 0)
                s.marshal1(62 << 2).marshal(pIndex);
            // Tag 0 ends the record and the unmarshal loop.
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
                // Tag i >> 2, wire kind i & 3; the byte 6 gives tag 1, kind 2, which is decoded
                // into roleInfo.
                int i = s.unmarshalUInt1();
                int t = i & 0b11;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        s.unmarshalBean(roleInfo, t);
                        break;
                    case 2:
                        damage = s.unmarshalLong(t);
                        break;
                    case 3:
                        equipedTitleId = s.unmarshalInt(t);
                        break;
                    case 4:
                        rid = s.unmarshalLong(t);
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
