/*
 * Holds one guild war defender change (territory and foot stone ids, the defender, the requesting
 * role and its guild) plus a list of GetOtherRoleAppearenceInfoRe records, and turns it into an
 * OctetsStream and back. Scalar fields go out as one header byte of tag << 2 plus a 2-bit wire
 * kind and the value. The list goes out as a two-byte header, a count and each record. Zero fields
 * and an empty list are left out, and a 0 byte ends the record. unmarshal calls init for a new
 * list, then reads headers until that 0, calling GetOtherRoleAppearenceInfoRe.create() for each
 * list entry; reset and assign instead reuse the existing list.
 */
using System.Collections.Generic;
namespace LanraRel.Bean
{
    public class GuildWarChangeDefender : IBean
    {
        public const int BEAN_TYPE = 122030;
        /** 数据集下标 **/
        public int pIndex;
        public int territoryId;
        /// <summary>
        /// 占据的基石id
        /// </summary>
        public int footStoneId;
        /// <summary>
        /// 防守者
        /// </summary>
        public long defenderRid;
        /// <summary>
        /// 请求人RID
        /// </summary>
        public long rid;
        /// <summary>
        /// 请求人军团
        /// </summary>
        public long guildId;
        /// <summary>
        /// 详细数据
        /// </summary>
        public List<GetOtherRoleAppearenceInfoRe> roleDetailInfo;

        /// <summary>
        /// The collection is copied into a new list, so the caller's collection is not kept; a null
        /// one leaves the list empty.
        /// </summary>
        public GuildWarChangeDefender(int territoryId, int footStoneId, long defenderRid, long rid, long guildId, ICollection<GetOtherRoleAppearenceInfoRe> roleDetailInfo)
        {
            this.territoryId = territoryId;
            this.footStoneId = footStoneId;
            this.defenderRid = defenderRid;
            this.rid = rid;
            this.guildId = guildId;
            this.roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
            if (null != roleDetailInfo) this.roleDetailInfo.AddRange(roleDetailInfo);
        }

        public GuildWarChangeDefender()
        {
            this.roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
        }

        /// <summary>
        /// 重置对象
        /// </summary>
        public void reset()
        {
            territoryId = 0;
            footStoneId = 0;
            defenderRid = 0L;
            rid = 0L;
            guildId = 0L;
            // Empties the list in place, so outside references to it see it empty; pIndex keeps
            // its value.
            roleDetailInfo.Clear();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b"></param>
        public void assign(ref GuildWarChangeDefender b)
        {
            territoryId = b.territoryId;
            footStoneId = b.footStoneId;
            defenderRid = b.defenderRid;
            rid = b.rid;
            guildId = b.guildId;
            roleDetailInfo.Clear();
            // Refills the existing list with b's entries as they are, with no assign per entry;
            // pIndex is not copied and a null b throws.
            if (null != b.roleDetailInfo) roleDetailInfo.AddRange(b.roleDetailInfo);
        }

        /// <summary>
        /// 获取bean类型
        /// </summary>
        /// <returns></returns>
        public int Type()
        {
            return GuildWarChangeDefender.BEAN_TYPE;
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
            // Unlike reset, this swaps in a new list, so a list taken out before unmarshal keeps
            // its entries.
            roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <returns></returns>
        public static GuildWarChangeDefender create()
        {
            GuildWarChangeDefender o = new GuildWarChangeDefender();
            return o;
        }

        /// <summary>
        /// 对象转字节数组
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public OctetsStream marshal(OctetsStream s)
        {
            // The five scalars are tags 1 to 5 with wire kind 0, written only when non-zero.
            if (territoryId != 0)
                s.marshal1(1 << 2).marshal(territoryId);
            if (footStoneId != 0)
                s.marshal1(2 << 2).marshal(footStoneId);
            if (defenderRid != 0L)
                s.marshal1(3 << 2).marshal(defenderRid);
            if (rid != 0L)
                s.marshal1(4 << 2).marshal(rid);
            if (guildId != 0L)
                s.marshal1(5 << 2).marshal(guildId);
            if (null != roleDetailInfo && roleDetailInfo.Count > 0)
            {
                // 27 << 8 | 2 writes the bytes 0x1B and 0x02, which are read back as tag 6 with
                // wire kind 3 for a list and element kind 2 for nested records. The count and each
                // record follow.
                s.marshal2(27 << 8 | 2).marshalUInt(roleDetailInfo.Count);
                for (int i = 0; i < roleDetailInfo.Count; i++)
                    s.marshal(roleDetailInfo[i]);
            }
            if (pIndex != 0)
                s.marshal1(62 << 2).marshal(pIndex);
            // Tag 0 closes the record and stops unmarshal.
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
            int i1;
            while (true)
            {
                // Tag i >> 2, wire kind i & 3; the list header byte 0x1B gives tag 6, kind 3.
                int i = s.unmarshalUInt1();
                int t = i & 0b11;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        territoryId = s.unmarshalInt(t);
                        break;
                    case 2:
                        footStoneId = s.unmarshalInt(t);
                        break;
                    case 3:
                        defenderRid = s.unmarshalLong(t);
                        break;
                    case 4:
                        rid = s.unmarshalLong(t);
                        break;
                    case 5:
                        guildId = s.unmarshalLong(t);
                        break;
                    case 6:
                        // Clearing first makes a repeated tag 6 replace the list; a wire kind
                        // other than 3 leaves it empty and skips the value.
                        roleDetailInfo.Clear();
                        if (t != 3)
                        {
                            s.unmarshalSkipVar(t);
                            break;
                        }
                        // The second header byte is the element kind. Any bit above the low 3
                        // means an encoding this reader skips; otherwise t & 7 is passed to each
                        // entry read.
                        t = s.unmarshalUInt1();
                        if (t >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(t);
                            break;
                        }
                        t &= 7;
                        i1 = s.unmarshalUInt();
                        // Preallocation is capped while all i1 entries are still read: a count of
                        // 3 gives capacity 3, and 70000 gives 65536, with the list growing past
                        // it.
                        roleDetailInfo.Capacity = i1 < 65536 ? i1 : 65536;
                        for (; i1 > 0; i1--)
                            roleDetailInfo.Add(s.unmarshalBeanKV(GetOtherRoleAppearenceInfoRe.create(), t));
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
