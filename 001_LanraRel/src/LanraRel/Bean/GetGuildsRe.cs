/*
 * A response message with the caller's guild id, four lists of guild entries and a list of long
 * guild ids, encoded as tagged fields on an OctetsStream. guildId is field 1. The lists are fields
 * 2 to 6; each is written only when non-empty, as a two-byte header of collection tag and element
 * type, then a count, then the elements. unmarshal first replaces all five lists with new ones via
 * init, then reads tags until the 0 end byte and fills each list from its field. guildId keeps its
 * old value if it is absent.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace LanraRel.Bean
{
    public class GetGuildsRe : IBean
    {
        // bean type
        public const int BEAN_TYPE = 298;

        // protocol index
        public int pIndex = 0;
        
        public long guildId = 0; //自己的家族id

        public List<RankGuildInfo> applyGuilds = new List<RankGuildInfo>(); //自己报名的门派

        public List<RankGuildInfo> exposureGuilds = new List<RankGuildInfo>(); //公示的前几名家族

        public List<RankGuildInfo> rankGuilds = new List<RankGuildInfo>(); //排行榜的门派

        public List<RankGuildInfo> searchGuilds = new List<RankGuildInfo>(); //搜索的门派

        public List<long> applyGuildIds = new List<long>(); //报名的家族id


        /// <summary>
        /// Each collection is copied into a fresh list and a null one becomes an empty list, so the
        /// object holds no null list after construction.
        /// </summary>
        public GetGuildsRe(long guildId, ICollection<RankGuildInfo> applyGuilds, ICollection<RankGuildInfo> exposureGuilds, ICollection<RankGuildInfo> rankGuilds, ICollection<RankGuildInfo> searchGuilds, ICollection<long> applyGuildIds)
        {
            this.guildId = guildId;
            this.applyGuilds = new List<RankGuildInfo>();
            if (applyGuilds != null)
                this.applyGuilds.AddRange(applyGuilds);

            this.exposureGuilds = new List<RankGuildInfo>();
            if (exposureGuilds != null)
                this.exposureGuilds.AddRange(exposureGuilds);

            this.rankGuilds = new List<RankGuildInfo>();
            if (rankGuilds != null)
                this.rankGuilds.AddRange(rankGuilds);

            this.searchGuilds = new List<RankGuildInfo>();
            if (searchGuilds != null)
                this.searchGuilds.AddRange(searchGuilds);

            this.applyGuildIds = new List<long>();
            if (applyGuildIds != null)
                this.applyGuildIds.AddRange(applyGuildIds);
        }

        public GetGuildsRe()
        {
            applyGuilds = new List<RankGuildInfo>();
            exposureGuilds = new List<RankGuildInfo>();
            rankGuilds = new List<RankGuildInfo>();
            searchGuilds = new List<RankGuildInfo>();
            applyGuildIds = new List<long>();
        }

        // 重置对象，使新建等价于重用
        public void reset()
        {
            // pIndex is not cleared.
            guildId = 0;
            applyGuilds.Clear();
            exposureGuilds.Clear();
            rankGuilds.Clear();
            searchGuilds.Clear();
            applyGuildIds.Clear();
        }

        // 作用等价于先 reset 然后 unmarshal，性能忽略不计
        public void assign(ref GetGuildsRe b)
        {
            guildId = b.guildId;
            // The lists are cleared and refilled in place; a null source list leaves the target
            // empty.
            applyGuilds.Clear();
            if (b.applyGuilds != null)
                applyGuilds.AddRange(b.applyGuilds);

            exposureGuilds.Clear();
            if (b.exposureGuilds != null)
                exposureGuilds.AddRange(b.exposureGuilds);

            rankGuilds.Clear();
            if (b.rankGuilds != null)
                rankGuilds.AddRange(b.rankGuilds);

            searchGuilds.Clear();
            if (b.searchGuilds != null)
                searchGuilds.AddRange(b.searchGuilds);

            applyGuildIds.Clear();
            if (b.applyGuildIds != null)
                applyGuildIds.AddRange(b.applyGuildIds);
        }
        
        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        // 供框架缓冲池使用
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


        // 解码后不超过此数组长度，实际大小和对方传值有关
        public int maxSize()
        {
            return 1024;
        }

        public void init()
        {
            // New list instances are used rather than Clear, so lists taken from this object
            // before unmarshal keep their contents.
            applyGuilds = new List<RankGuildInfo>();
            exposureGuilds = new List<RankGuildInfo>();
            rankGuilds = new List<RankGuildInfo>();
            searchGuilds = new List<RankGuildInfo>();
            applyGuildIds = new List<long>();
        }

        public static GetGuildsRe create()
        {
            var bean = new GetGuildsRe();
            return bean;
        }

        // 将数据编码到八元组流
        public OctetsStream marshal(OctetsStream s)
        {
            // 1*4+0 = 4 marks field 1; a guildId of 0 is not written.
            if (guildId != 0)
                s.marshal1(1*4+0).marshal(guildId); // marshal long

            // 352*8 is 11 << 8, carrying tag 11 = 2*4+3 (field 2, wire type 3) with element type 2
            // for the RankGuildInfo entries.
            if (applyGuilds != null && applyGuilds.Count > 0)
            {
                s.marshal2(352*8+2).marshalUInt(applyGuilds.Count);
                for (var i = 0; i < applyGuilds.Count; ++i)
                    s.marshal(applyGuilds[i]);
            }

            // 480*8 = 15 << 8, so tag 15 = 3*4+3 marks field 3.
            if (exposureGuilds != null && exposureGuilds.Count > 0)
            {
                s.marshal2(480*8+2).marshalUInt(exposureGuilds.Count);
                for (var i = 0; i < exposureGuilds.Count; ++i)
                    s.marshal(exposureGuilds[i]);
            }

            // 608*8 = 19 << 8, so tag 19 = 4*4+3 marks field 4.
            if (rankGuilds != null && rankGuilds.Count > 0)
            {
                s.marshal2(608*8+2).marshalUInt(rankGuilds.Count);
                for (var i = 0; i < rankGuilds.Count; ++i)
                    s.marshal(rankGuilds[i]);
            }

            // 736*8 = 23 << 8, so tag 23 = 5*4+3 marks field 5.
            if (searchGuilds != null && searchGuilds.Count > 0)
            {
                s.marshal2(736*8+2).marshalUInt(searchGuilds.Count);
                for (var i = 0; i < searchGuilds.Count; ++i)
                    s.marshal(searchGuilds[i]);
            }

            if (applyGuildIds != null && applyGuildIds.Count > 0)
            {
                // 864*8+0 = 27 << 8, so tag 27 = 6*4+3 marks field 6. The element type is 0 here
                // because the elements are long values rather than beans.
                s.marshal2(864*8+0).marshalUInt(applyGuildIds.Count);
                for (var i = 0; i < applyGuildIds.Count; ++i)
                    s.marshal(applyGuildIds[i]); // marshal long
            }

            if (pIndex != 0)
                s.marshal1(0*4+0+62*4).marshal(pIndex);

            return s.marshal1(0*4+0); // end mark
        }

        // 从八元组流解码数据
        // 若解码出异常，返回时流的位置保证不变，对象部分赋值
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();

            for (;;)
            {
                // Each tag byte splits into a field number (tag >> 2) and a wire type (tag & 3);
                // tag 27 gives field 6 with type 3, the list of ids.
                var tag = s.unmarshalUInt1();
                var type = tag & 3;

                switch (tag >> 2)
                {
                    case 0: return s;
                    case 1: // guildId
                        guildId = s.unmarshalLong(type);
                        break;
                    case 2: // applyGuilds
                        // Cleared so that a repeated field 2 replaces the earlier list rather than
                        // appending to it.
                        applyGuilds.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                        }
                        else
                        {
                            // The low 3 bits of the subtype byte give the element type passed to
                            // unmarshalBeanKV; a value of 8 or more is a different layout and is
                            // skipped whole.
                            type = s.unmarshalUInt1();
                            if ((type >> 3) != 0)
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                            else
                            {
                                type &= 0x7;
                                var applyGuilds_size = s.unmarshalUInt();
                                // Capacity is limited to 65536 up front; counts above that still
                                // decode fully, and the list grows as needed.
                                applyGuilds.Capacity = applyGuilds_size < 65536 ? applyGuilds_size : 65536;
                                for (; applyGuilds_size > 0; --applyGuilds_size)
                                    applyGuilds.Add(s.unmarshalBeanKV(RankGuildInfo.create(), type));
                            }
                        }
                        break;
                    case 3: // exposureGuilds
                        // Fields 3, 4 and 5 decode the same way as field 2, into exposureGuilds,
                        // rankGuilds and searchGuilds.
                        exposureGuilds.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                        }
                        else
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) != 0)
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                            else
                            {
                                type &= 0x7;
                                var exposureGuilds_size = s.unmarshalUInt();
                                exposureGuilds.Capacity = exposureGuilds_size < 65536 ? exposureGuilds_size : 65536;
                                for (; exposureGuilds_size > 0; --exposureGuilds_size)
                                    exposureGuilds.Add(s.unmarshalBeanKV(RankGuildInfo.create(), type));
                            }
                        }
                        break;
                    case 4: // rankGuilds
                        rankGuilds.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                        }
                        else
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) != 0)
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                            else
                            {
                                type &= 0x7;
                                var rankGuilds_size = s.unmarshalUInt();
                                rankGuilds.Capacity = rankGuilds_size < 65536 ? rankGuilds_size : 65536;
                                for (; rankGuilds_size > 0; --rankGuilds_size)
                                    rankGuilds.Add(s.unmarshalBeanKV(RankGuildInfo.create(), type));
                            }
                        }
                        break;
                    case 5: // searchGuilds
                        searchGuilds.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                        }
                        else
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) != 0)
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                            else
                            {
                                type &= 0x7;
                                var searchGuilds_size = s.unmarshalUInt();
                                searchGuilds.Capacity = searchGuilds_size < 65536 ? searchGuilds_size : 65536;
                                for (; searchGuilds_size > 0; --searchGuilds_size)
                                    searchGuilds.Add(s.unmarshalBeanKV(RankGuildInfo.create(), type));
                            }
                        }
                        break;
                    case 6: // applyGuildIds
                        applyGuildIds.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                        }
                        else
                        {
                            type = s.unmarshalUInt1();
                            if ((type >> 3) != 0)
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                            else
                            {
                                type &= 0x7;
                                var applyGuildIds_size = s.unmarshalUInt();
                                applyGuildIds.Capacity = applyGuildIds_size < 65536 ? applyGuildIds_size : 65536;
                                // These elements are longs, read with unmarshalLongKV using the
                                // element type from the subtype byte; with the header marshal
                                // writes, that type is 0.
                                for (; applyGuildIds_size > 0; --applyGuildIds_size)
                                    applyGuildIds.Add(s.unmarshalLongKV(type));
                            }
                        }
                        break;
                    case 62: // pIndex
                        pIndex = s.unmarshalInt(type);
                        break;
                    default:
                        // Unknown fields are skipped by wire type.
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
