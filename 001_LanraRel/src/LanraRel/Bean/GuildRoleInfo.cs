/*
 * Holds one guild member's entry: a nested RoleInfoWithFC record, a contribution total, four
 * integer lists and two integer values, and turns it into an OctetsStream and back. Scalars and
 * the nested record use one header byte of tag << 2 plus a 2-bit wire kind. Each list uses a
 * two-byte header, then an element count and the elements. marshal leaves out zero values, empty
 * lists and an empty nested record, and ends with a 0 byte. unmarshal first calls init to give
 * each list and the nested record a new instance, then decodes tags until that 0; reset and assign
 * instead work on the existing instances in place.
 */
using System.Collections.Generic;
namespace LanraRel.Bean
{
    public class GuildRoleInfo : IBean
    {
        public const int BEAN_TYPE = 2147287303;
        /** 数据集下标 **/
        public int pIndex;
        /// <summary>
        /// Tag 1 on the wire; set by both constructors and by init.
        /// </summary>
        public RoleInfoWithFC info;
        /// <summary>
        /// 个人贡献值
        /// </summary>
        public long contribution;
        /// <summary>
        /// 19-1         19-2-1             19-2-2	19-3-1      19-3-2	
        /// 主线副本     主线副本胜利次数    主线副本通关时间  遗迹熔炉通关门(id)  遗迹熔炉通关门(次数)
        /// </summary>
        public List<int> gateIds;
        /// <summary>
        /// gateIds, gateCompleteNums, roomTypes and restFightTimes are tags 3 to 6. Each is written
        /// and read on its own, and nothing here keeps their lengths in step.
        /// </summary>
        public List<int> gateCompleteNums;
        public List<int> roomTypes;
        public List<int> restFightTimes;
        public int mapLayer;
        /// <summary>
        /// 队伍熔炉最大阶段
        /// </summary>
        public int maxTeamFamStage;

        /// <summary>
        /// Copies the role record into a new instance through assign and the collections into new
        /// lists, so the caller's objects are not kept; a null argument leaves that field empty.
        /// </summary>
        public GuildRoleInfo(RoleInfoWithFC info, long contribution, ICollection<int> gateIds, ICollection<int> gateCompleteNums, ICollection<int> roomTypes, ICollection<int> restFightTimes, int mapLayer, int maxTeamFamStage)
        {
            this.info = RoleInfoWithFC.create();
            if (null != info) this.info.assign(ref info);
            this.contribution = contribution;
            this.gateIds = new List<int>();
            if (null != gateIds) this.gateIds.AddRange(gateIds);
            this.gateCompleteNums = new List<int>();
            if (null != gateCompleteNums) this.gateCompleteNums.AddRange(gateCompleteNums);
            this.roomTypes = new List<int>();
            if (null != roomTypes) this.roomTypes.AddRange(roomTypes);
            this.restFightTimes = new List<int>();
            if (null != restFightTimes) this.restFightTimes.AddRange(restFightTimes);
            this.mapLayer = mapLayer;
            this.maxTeamFamStage = maxTeamFamStage;
        }

        public GuildRoleInfo()
        {
            this.info = RoleInfoWithFC.create();
            this.gateIds = new List<int>();
            this.gateCompleteNums = new List<int>();
            this.roomTypes = new List<int>();
            this.restFightTimes = new List<int>();
        }

        /// <summary>
        /// 重置对象
        /// </summary>
        public void reset()
        {
            // Lists are cleared in place, so any outside reference to them sees them emptied;
            // pIndex keeps its value.
            info.reset();
            contribution = 0L;
            gateIds.Clear();
            gateCompleteNums.Clear();
            roomTypes.Clear();
            restFightTimes.Clear();
            mapLayer = 0;
            maxTeamFamStage = 0;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="b"></param>
        public void assign(ref GuildRoleInfo b)
        {
            // Clears and refills the existing lists rather than sharing b's lists, and copies the
            // role record through its own assign; pIndex is not copied and a null b throws.
            info.assign(ref b.info);
            contribution = b.contribution;
            gateIds.Clear();
            if (null != b.gateIds) gateIds.AddRange(b.gateIds);
            gateCompleteNums.Clear();
            if (null != b.gateCompleteNums) gateCompleteNums.AddRange(b.gateCompleteNums);
            roomTypes.Clear();
            if (null != b.roomTypes) roomTypes.AddRange(b.roomTypes);
            restFightTimes.Clear();
            if (null != b.restFightTimes) restFightTimes.AddRange(b.restFightTimes);
            mapLayer = b.mapLayer;
            maxTeamFamStage = b.maxTeamFamStage;
        }

        /// <summary>
        /// 获取bean类型
        /// </summary>
        /// <returns></returns>
        public int Type()
        {
            return GuildRoleInfo.BEAN_TYPE;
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
            // Unlike reset, this replaces the nested record and all four lists with new instances,
            // so lists taken out of this object before unmarshal stay as they were.
            info = RoleInfoWithFC.create();
            gateIds = new List<int>();
            gateCompleteNums = new List<int>();
            roomTypes = new List<int>();
            restFightTimes = new List<int>();
        }

        /// <summary>
        /// 创建对象
        /// </summary>
        /// <returns></returns>
        public static GuildRoleInfo create()
        {
            GuildRoleInfo o = new GuildRoleInfo();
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
            // Header 6 is tag 1 with wire kind 2. If the nested record writes only its header and
            // 0 terminator (2 bytes), the growth is under 3 and the stream is cut back, so an
            // empty record is not sent.
            info.marshal(s.marshal1(1 << 2 | 2));
            if (s.size() - oldSize < 3)
                s.resize(oldSize);
            if (contribution != 0L)
                s.marshal1(2 << 2).marshal(contribution);
            if (null != gateIds && gateIds.Count > 0)
            {
                // marshal2(15 << 8) writes the bytes 0x0F and 0x00, which unmarshal reads as tag 3
                // with wire kind 3 for a list and element kind 0. The count and each int follow. A
                // null or empty list is not written, and decoding leaves it empty.
                s.marshal2(15 << 8).marshalUInt(gateIds.Count);
                for (int i = 0; i < gateIds.Count; i++)
                    s.marshal(gateIds[i]);
            }
            if (null != gateCompleteNums && gateCompleteNums.Count > 0)
            {
                // 19 is 4 << 2 | 3, tag 4 as a list; the next two lists use 23 and 27 for tags 5
                // and 6 in the same layout.
                s.marshal2(19 << 8).marshalUInt(gateCompleteNums.Count);
                for (int i = 0; i < gateCompleteNums.Count; i++)
                    s.marshal(gateCompleteNums[i]);
            }
            if (null != roomTypes && roomTypes.Count > 0)
            {
                s.marshal2(23 << 8).marshalUInt(roomTypes.Count);
                for (int i = 0; i < roomTypes.Count; i++)
                    s.marshal(roomTypes[i]);
            }
            if (null != restFightTimes && restFightTimes.Count > 0)
            {
                s.marshal2(27 << 8).marshalUInt(restFightTimes.Count);
                for (int i = 0; i < restFightTimes.Count; i++)
                    s.marshal(restFightTimes[i]);
            }
            // mapLayer and maxTeamFamStage are tags 7 and 8, written only when non-zero.
            if (mapLayer != 0)
                s.marshal1(7 << 2).marshal(mapLayer);
            if (maxTeamFamStage != 0)
                s.marshal1(8 << 2).marshal(maxTeamFamStage);
            if (pIndex != 0)
                s.marshal1(62 << 2).marshal(pIndex);
            // The closing 0 is tag 0, which stops unmarshal.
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
            int c1;
            while (true)
            {
                // The header byte splits into tag i >> 2 and wire kind t = i & 3; the list header
                // byte 0x0F gives tag 3, kind 3.
                int i = s.unmarshalUInt1();
                int t = i & 0b11;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        s.unmarshalBean(info, t);
                        break;
                    case 2:
                        contribution = s.unmarshalLong(t);
                        break;
                    case 3:
                        // Clearing first makes a repeated tag replace the list rather than append
                        // to it; a wire kind other than 3 leaves it empty and skips the value.
                        gateIds.Clear();
                        if (t != 3)
                        {
                            s.unmarshalSkipVar(t);
                            break;
                        }
                        // The second header byte holds the element kind. Any bit above the low 3
                        // marks an encoding this reader does not take, so the rest is skipped;
                        // otherwise t & 7 is the kind passed to each element read.
                        t = s.unmarshalUInt1();
                        if (t >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(t);
                            break;
                        }
                        t &= 7;
                        i1 = s.unmarshalUInt();
                        // The preallocation is capped at 65536 while the loop still reads all i1
                        // elements. A count of 100000 starts with capacity 65536, and the list
                        // grows past it as needed.
                        gateIds.Capacity = i1 < 65536 ? i1 : 65536;
                        for (; i1 > 0; i1--)
                            gateIds.Add(s.unmarshalIntKV(t));
                        break;
                    case 4:
                        // Tags 4, 5 and 6 repeat the tag 3 steps for their own lists, with c1 as
                        // the counter.
                        gateCompleteNums.Clear();
                        if (t != 3)
                        {
                            s.unmarshalSkipVar(t);
                            break;
                        }
                        t = s.unmarshalUInt1();
                        if (t >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(t);
                            break;
                        }
                        t &= 7;
                        c1 = s.unmarshalUInt();
                        gateCompleteNums.Capacity = c1 < 65536 ? c1 : 65536;
                        for (; c1 > 0; c1--)
                            gateCompleteNums.Add(s.unmarshalIntKV(t));
                        break;
                    case 5:
                        roomTypes.Clear();
                        if (t != 3)
                        {
                            s.unmarshalSkipVar(t);
                            break;
                        }
                        t = s.unmarshalUInt1();
                        if (t >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(t);
                            break;
                        }
                        t &= 7;
                        c1 = s.unmarshalUInt();
                        roomTypes.Capacity = c1 < 65536 ? c1 : 65536;
                        for (; c1 > 0; c1--)
                            roomTypes.Add(s.unmarshalIntKV(t));
                        break;
                    case 6:
                        restFightTimes.Clear();
                        if (t != 3)
                        {
                            s.unmarshalSkipVar(t);
                            break;
                        }
                        t = s.unmarshalUInt1();
                        if (t >> 3 != 0)
                        {
                            s.unmarshalSkipVarSub(t);
                            break;
                        }
                        t &= 7;
                        c1 = s.unmarshalUInt();
                        restFightTimes.Capacity = c1 < 65536 ? c1 : 65536;
                        for (; c1 > 0; c1--)
                            restFightTimes.Add(s.unmarshalIntKV(t));
                        break;
                    case 7:
                        mapLayer = s.unmarshalInt(t);
                        break;
                    case 8:
                        maxTeamFamStage = s.unmarshalInt(t);
                        break;
                    // Tag 62 carries pIndex, as in the other record types here.
                    case 62:
                        pIndex = s.unmarshalInt(t);
                        break;
                    // Unknown tags are skipped according to their wire kind, so extra fields in a
                    // stream do not stop decoding.
                    default:
                        s.unmarshalSkipVar(t);
                        break;
                }
            }
        }
    }

}
