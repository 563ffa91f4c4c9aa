/*
 * Holds a territory id and two ranked lists, role rank beans and guild rank beans, and converts
 * them to and from an OctetsStream. marshal writes territoryId if nonzero, each non-empty list as
 * a list header, a count and nested beans, then pIndex under id 62, then a zero terminator.
 * unmarshal reads headers until that terminator. It rebuilds each list from elements made by that
 * bean type's create and filled by unmarshalBeanKV, and skips ids it does not know.
 */
namespace LanraRel.Bean
{
    using System.Collections.Generic;
    using Unique;

    public class BroadCastGuildWarRank : IBean
    {
        /// <summary>
        /// Type returns this same value.
        /// </summary>
        public const int BEAN_TYPE = 0x1dc9d;
        public int pIndex;
        public int territoryId;
        public List<CSRoleRankInfo> roles;
        public List<GuildWarGuildRankInfo> guilds;

        /// <summary>
        /// Both collections are copied into new lists, and null collections give empty ones.
        /// </summary>
        public BroadCastGuildWarRank(int territoryId, ICollection<CSRoleRankInfo> roles, ICollection<GuildWarGuildRankInfo> guilds)
        {
            this.territoryId = territoryId;
            this.roles = new List<CSRoleRankInfo>();
            if (roles != null)
            {
                this.roles.AddRange(roles);
            }
            this.guilds = new List<GuildWarGuildRankInfo>();
            if (guilds != null)
            {
                this.guilds.AddRange(guilds);
            }
        }

        public BroadCastGuildWarRank()
        {
            this.roles = new List<CSRoleRankInfo>();
            this.guilds = new List<GuildWarGuildRankInfo>();
        }

        /// <summary>
        /// Clears both lists in place and leaves pIndex unchanged.
        /// </summary>
        public void reset()
        {
            this.territoryId = 0;
            this.roles.Clear();
            this.guilds.Clear();
        }

        /// <summary>
        /// Clears and refills this object's own lists from b; pIndex is not copied.
        /// </summary>
        public void assign(ref BroadCastGuildWarRank b)
        {
            this.territoryId = b.territoryId;
            this.roles.Clear();
            if (b.roles != null)
            {
                this.roles.AddRange(b.roles);
            }
            this.guilds.Clear();
            if (b.guilds != null)
            {
                this.guilds.AddRange(b.guilds);
            }
        }

        public int Type()
        {
            return 0x1dc9d;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 0x40;
        }

        public int getPIndex()
        {
            return this.pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        /// <summary>
        /// 0x5000 = 20480, larger than the 0x100 these other beans return, with two lists of nested
        /// beans to carry.
        /// </summary>
        public int maxSize()
        {
            return 0x5000;
        }

        /// <summary>
        /// Gives unmarshal new lists; territoryId is not reset here.
        /// </summary>
        public void init()
        {
            this.roles = new List<CSRoleRankInfo>();
            this.guilds = new List<GuildWarGuildRankInfo>();
        }

        public static BroadCastGuildWarRank create()
        {
            return new BroadCastGuildWarRank();
        }

        public OctetsStream marshal(OctetsStream s)
        {
            if (this.territoryId != 0)
            {
                // Field 1, header 4.
                s.marshal1(4).marshal(this.territoryId);
            }
            if ((this.roles != null) && (this.roles.Count > 0))
            {
                // 0xb02: header 0x0b = 2 << 2 | 3 for roles, then element kind 2 and the count.
                s.marshal2(0xb02).marshalUInt(this.roles.Count);
                for (int i = 0; i < this.roles.Count; i++)
                {
                    s.marshal(this.roles[i]);
                }
            }
            if ((this.guilds != null) && (this.guilds.Count > 0))
            {
                // 0xf02: header 0x0f = 15 = 3 << 2 | 3 for guilds, with element kind 2.
                s.marshal2(0xf02).marshalUInt(this.guilds.Count);
                for (int j = 0; j < this.guilds.Count; j++)
                {
                    s.marshal(this.guilds[j]);
                }
            }
            if (this.pIndex != 0)
            {
                s.marshal1(0xf8).marshal(this.pIndex);
            }
            // Zero header ending the bean, matched by case 0 below.
            s.marshal1(0);
            return s;
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            this.init();
            while (true)
            {
                int num = s.unmarshalUInt1();
                int type = num & 3;
                switch ((num >> 2))
                {
                    case 0:
                        return s;

                    case 1:
                        this.territoryId = s.unmarshalInt(type);
                        break;

                    case 2:
                        // Cleared first; a wire type other than 3 is handed to unmarshalSkipVar
                        // and leaves the list empty.
                        this.roles.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                            break;
                        }
                        type = s.unmarshalUInt1();
                        // An element-kind value with bits above the low three goes to
                        // unmarshalSkipVarSub and reads no elements.
                        if ((type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(type);
                        }
                        else
                        {
                            type &= 7;
                            int i = s.unmarshalUInt();
                            // Caps only the preallocation at 65536; all counted roles are still
                            // read.
                            this.roles.Capacity = (i < 0x10000) ? i : 0x10000;
                            for (; i > 0; i--)
                            {
                                // Each role is read into a new CSRoleRankInfo, using the element
                                // kind.
                                this.roles.Add(s.unmarshalBeanKV(CSRoleRankInfo.create(), type));
                            }
                        }
                        break;

                    case 3:
                        // Same steps as case 2, for guild entries.
                        this.guilds.Clear();
                        if (type != 3)
                        {
                            s.unmarshalSkipVar(type);
                            break;
                        }
                        type = s.unmarshalUInt1();
                        if ((type >> 3) != 0)
                        {
                            s.unmarshalSkipVarSub(type);
                        }
                        else
                        {
                            type &= 7;
                            int i = s.unmarshalUInt();
                            // Caps only the preallocation at 65536, as for roles.
                            this.guilds.Capacity = (i < 0x10000) ? i : 0x10000;
                            for (; i > 0; i--)
                            {
                                this.guilds.Add(s.unmarshalBeanKV(GuildWarGuildRankInfo.create(), type));
                            }
                        }
                        break;

                    case 0x3e:
                        this.pIndex = s.unmarshalInt(type);
                        break;

                    // Unknown ids are handed to unmarshalSkipVar and not stored.
                    default:
                        s.unmarshalSkipVar(type);
                        break;
                }
            }
        }
    }
}
