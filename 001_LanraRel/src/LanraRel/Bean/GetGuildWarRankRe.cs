/*
 * A response message carrying lists of player and guild rank entries, plus the caller's own rank,
 * a result code, the territory id and the rank type, serialised as tagged fields on an
 * OctetsStream. The lists are fields 1 and 2, each with a two-byte header of tag and element type,
 * then the element count and each element. Scalars use one-byte tags and are left out when zero.
 * unmarshal first calls init for fresh lists, then reads tags until the 0 end mark, and replaces a
 * list each time its field appears.
 */
using System;
using System.Collections.Generic;
using Unique;

namespace LanraRel.Bean
{
    public class GetGuildWarRankRe : IBean
    {
        // bean type
        public const int BEAN_TYPE = 122013;

        // protocol index
        public int pIndex = 0;
        
        public List<CSRoleRankInfo> roles = new List<CSRoleRankInfo>(); //玩家排行

        public List<GuildWarGuildRankInfo> guilds = new List<GuildWarGuildRankInfo>(); //家族排行

        public int selfRank = 0; //自已排名

        public int ret = 0; //响应码

        public int territoryId = 0; // 域ID

        public int rankType = 0; //排行类型


        /// <summary>
        /// Copies the given collections into new lists; a null argument gives an empty list.
        /// </summary>
        public GetGuildWarRankRe(ICollection<CSRoleRankInfo> roles, ICollection<GuildWarGuildRankInfo> guilds, int selfRank, int ret, int territoryId, int rankType)
        {
            this.roles = new List<CSRoleRankInfo>();
            if (roles != null)
                this.roles.AddRange(roles);

            this.guilds = new List<GuildWarGuildRankInfo>();
            if (guilds != null)
                this.guilds.AddRange(guilds);

            this.selfRank = selfRank;
            this.ret = ret;
            this.territoryId = territoryId;
            this.rankType = rankType;
        }

        public GetGuildWarRankRe()
        {
            roles = new List<CSRoleRankInfo>();
            guilds = new List<GuildWarGuildRankInfo>();
        }

        // 重置对象，使新建等价于重用
        public void reset()
        {
            // pIndex is not cleared.
            roles.Clear();
            guilds.Clear();
            selfRank = 0;
            ret = 0;
            territoryId = 0;
            rankType = 0;
        }

        // 作用等价于先 reset 然后 unmarshal，性能忽略不计
        public void assign(ref GetGuildWarRankRe b)
        {
            // The lists are cleared and refilled in place rather than replaced, so the object
            // keeps its own list instances.
            roles.Clear();
            if (b.roles != null)
                roles.AddRange(b.roles);

            guilds.Clear();
            if (b.guilds != null)
                guilds.AddRange(b.guilds);

            selfRank = b.selfRank;
            ret = b.ret;
            territoryId = b.territoryId;
            rankType = b.rankType;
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
            return 20480;
        }

        public void init()
        {
            // Replaces both lists with new ones instead of clearing them, so a list taken from
            // this object before unmarshal keeps its contents; scalar fields are not touched.
            roles = new List<CSRoleRankInfo>();
            guilds = new List<GuildWarGuildRankInfo>();
        }

        public static GetGuildWarRankRe create()
        {
            var bean = new GetGuildWarRankRe();
            return bean;
        }

        // 将数据编码到八元组流
        public OctetsStream marshal(OctetsStream s)
        {
            // A null or empty list writes nothing, and the receiver sees an empty list. 224*8 is 7
            // shifted left by 8, so the header carries tag 7 = 1*4+3 (field 1, wire type 3) and
            // element type 2, which case 1 of unmarshal checks.
            if (roles != null && roles.Count > 0)
            {
                s.marshal2(224*8+2).marshalUInt(roles.Count);
                for (var i = 0; i < roles.Count; ++i)
                    s.marshal(roles[i]);
            }

            if (guilds != null && guilds.Count > 0)
            {
                // 352*8 is 11 << 8, so tag 11 = 2*4+3 marks field 2 as a collection, again with
                // element type 2.
                s.marshal2(352*8+2).marshalUInt(guilds.Count);
                for (var i = 0; i < guilds.Count; ++i)
                    s.marshal(guilds[i]);
            }

            // Scalar tags continue from field 3: 1*4+0+2*4 = 12 is field 3, and ret, territoryId
            // and rankType follow as fields 4, 5 and 6.
            if (selfRank != 0)
                s.marshal1(1*4+0+2*4).marshal(selfRank); // marshal int

            if (ret != 0)
                s.marshal1(1*4+0+3*4).marshal(ret); // marshal int

            if (territoryId != 0)
                s.marshal1(1*4+0+4*4).marshal(territoryId); // marshal int

            if (rankType != 0)
                s.marshal1(1*4+0+5*4).marshal(rankType); // marshal int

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
                var tag = s.unmarshalUInt1();
                var type = tag & 3;

                switch (tag >> 2)
                {
                    case 0: return s;
                    case 1: // roles
                        // Clearing here means a second occurrence of field 1 in the stream
                        // replaces the first instead of adding to it.
                        roles.Clear();
                        // Wire type 3 marks a collection; with any other type the field was not
                        // sent as a list, and its value is skipped.
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                        }
                        else
                        {
                            type = s.unmarshalUInt1();
                            // The second byte holds the element type in its low 3 bits; a non-zero
                            // upper part denotes a different layout, which is skipped whole.
                            if ((type >> 3) != 0)
                            {
                                s.unmarshalSkipVarSub(type);
                            }
                            else
                            {
                                type &= 0x7;
                                var roles_size = s.unmarshalUInt();
                                // Capacity is capped at 65536 so a large declared count does not
                                // preallocate more than that. With a count of 100000 the list
                                // starts at 65536 and grows as the remaining elements are added.
                                roles.Capacity = roles_size < 65536 ? roles_size : 65536;
                                for (; roles_size > 0; --roles_size)
                                    roles.Add(s.unmarshalBeanKV(CSRoleRankInfo.create(), type));
                            }
                        }
                        break;
                    case 2: // guilds
                        // Decoded the same way as roles, but with GuildWarGuildRankInfo elements.
                        guilds.Clear();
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
                                var guilds_size = s.unmarshalUInt();
                                guilds.Capacity = guilds_size < 65536 ? guilds_size : 65536;
                                for (; guilds_size > 0; --guilds_size)
                                    guilds.Add(s.unmarshalBeanKV(GuildWarGuildRankInfo.create(), type));
                            }
                        }
                        break;
                    case 3: // selfRank
                        selfRank = s.unmarshalInt(type);
                        break;
                    case 4: // ret
                        ret = s.unmarshalInt(type);
                        break;
                    case 5: // territoryId
                        territoryId = s.unmarshalInt(type);
                        break;
                    case 6: // rankType
                        rankType = s.unmarshalInt(type);
                        break;
                    case 62: // pIndex
                        pIndex = s.unmarshalInt(type);
                        break;
                    default:
                        // Any field number not handled above is skipped by its wire type.
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
