/*
 * Describes a chat sender, with a role id, a nested RoleInfo, a VIP level, a guild id and post,
 * and a gs id, in the tagged stream format. marshal writes the numbers as fields 1 and 3 to 6 only
 * when non-zero. It writes roleInfo as a nested bean under field 2 and trims it off when it adds
 * at most one byte. pIndex goes out as field 62, and a zero tag ends the bean. unmarshal replaces
 * roleInfo through init, then reads tags until that zero, matching long fields with unmarshalLong
 * and int fields with unmarshalInt.
 */
using System;

namespace LanraRel.Bean
{
    public class ChatRoleInfo : IBean
    {
        public const int BEAN_TYPE = 612;

        /// <summary>
        /// reset and assign do not include pIndex; setPIndex and field 62 set it.
        /// </summary>
        public int pIndex;
        /// <summary>
        /// 发送者rid
        /// </summary>
        public long rid;

        /// <summary>
        /// 发送者信息
        /// </summary>
        public RoleInfo roleInfo;

        /// <summary>
        /// vipLevel goes out as field 3 under tag 12, and like every scalar here it is written only
        /// when non-zero.
        /// </summary>
        public int vipLevel;  

        /// <summary>
        /// 公会ID
        /// </summary>
        public long guildId;

        /// <summary>
        /// 公会职位
        /// </summary>
        public int guildPost;

        /// <summary>
        /// 发送者所在GS ID
        /// </summary>
        public int gsId;

        public ChatRoleInfo(long rid, RoleInfo roleInfo, int vipLevel, long guildId, int guildPost, int gsId)
        {
            this.rid = rid;
            // The roleInfo argument is stored along with the other
            // arguments.
            this.roleInfo = roleInfo;
            this.vipLevel = vipLevel;
            this.guildId = guildId;
            this.guildPost = guildPost;
            this.gsId = gsId;
        }
        public ChatRoleInfo()
        {
            // The parameterless constructor, create and init always provide a RoleInfo, so reset,
            // assign and marshal can call into it.
            roleInfo = RoleInfo.create();
        }

        public void reset()
        {
            rid = 0L;
            // roleInfo is reset in place, keeping the same instance.
            roleInfo.reset();
            vipLevel = 0;
            guildId = 0L;
            guildPost = 0;
            gsId = 0;
        }

        public void assign(ref ChatRoleInfo b)
        {
            rid = b.rid;
            // roleInfo copies b's through its own assign instead of sharing b's instance; pIndex
            // is not copied.
            roleInfo.assign(ref b.roleInfo);
            vipLevel = b.vipLevel;
            guildId = b.guildId;
            guildPost = b.guildPost;
            gsId = b.gsId;
        }

        public int Type()
        {
            return BEAN_TYPE;
        }

        public int reType()
        {
            return 0;
        }

        public int initSize()
        {
            return 2 * 32;
        }

        public int getPIndex()
        {
            return pIndex;
        }

        public void setPIndex(int pIndex)
        {
            this.pIndex = pIndex;
        }

        public int maxSize()
        {
            return 8 * 32;
        }

        public void init()
        {
            // Only roleInfo is recreated here, so an instance obtained before unmarshal is left
            // untouched.
            roleInfo = RoleInfo.create();
        }

        public static ChatRoleInfo create()
        {
            ChatRoleInfo me = new ChatRoleInfo();
            return me;
        }

        public OctetsStream marshal(OctetsStream s)
        {
            // Tag 4 * 1 + 0 = 4 marks field 1, read back as a long.
            if (rid != 0L)
                s.marshal1(4 * 1 + 0).marshal(rid);

            {
                // bak records the size before tag 4 * 2 + 2 = 10; if the tag plus the nested
                // output is under 3 bytes, meaning a single nested byte, resize(bak) removes the
                // whole field.
                int bak = s.size();
                roleInfo.marshal(s.marshal1(4 * 2 + 2));
                if (s.size() - bak < 3)
                    s.resize(bak);
            }
            // Tags 12, 16, 20 and 24 follow the same rule: field number times four with kind 0.
            if (vipLevel != 0)
                s.marshal1(4 * 3 + 0).marshal(vipLevel);
            if (guildId != 0L)
                s.marshal1(4 * 4 + 0).marshal(guildId);
            if (guildPost != 0)
                s.marshal1(4 * 5 + 0).marshal(guildPost);
            if (gsId != 0)
                s.marshal1(4 * 6 + 0).marshal(gsId);
            if (pIndex != 0)
                s.marshal1(4 * 62 + 0).marshal(pIndex);
            // The zero tag ends the bean; with every field zero and roleInfo trimmed, the output
            // is this one byte.
            return s.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            for (; ; )
            {
                // For example, tag 24 splits into field 24 >> 2 = 6 with kind 0 and lands on gsId.
                int i = s.unmarshalUInt1();
                int c = i & 3;
                switch (i >> 2)
                {
                    case 0:
                        return s;
                    case 1:
                        // rid and guildId are longs and are read with unmarshalLong; the other
                        // scalars use unmarshalInt.
                        rid = s.unmarshalLong(c);
                        break;
                    case 2:
                        // Fills the roleInfo created by init, with kind c passed along.
                        s.unmarshalBean(roleInfo, c);
                        break;
                    case 3:
                        vipLevel = s.unmarshalInt(c);
                        break;
                    case 4:
                        guildId = s.unmarshalLong(c);
                        break;
                    case 5:
                        guildPost = s.unmarshalInt(c);
                        break;
                    case 6:
                        gsId = s.unmarshalInt(c);
                        break;
                    // Field numbers 7 to 61 are unknown here and are skipped by kind.
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 28:
                    case 29:
                    case 30:
                    case 31:
                    case 32:
                    case 33:
                    case 34:
                    case 35:
                    case 36:
                    case 37:
                    case 38:
                    case 39:
                    case 40:
                    case 41:
                    case 42:
                    case 43:
                    case 44:
                    case 45:
                    case 46:
                    case 47:
                    case 48:
                    case 49:
                    case 50:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                    case 56:
                    case 57:
                    case 58:
                    case 59:
                    case 60:
                    case 61:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                    case 62:
                        pIndex = s.unmarshalInt(c);
                        break;
                    // Field numbers above 62 are skipped too.
                    default:
                        {
                            s.unmarshalSkipVar(c);
                            break;
                        }
                }

            }
        }
    }
}
