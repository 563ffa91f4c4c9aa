/*
 * Converts one territory's current and previous holding guild to and from an OctetsStream in a
 * tagged format. Each nonzero or nonempty field is written as a tag byte, the field id shifted
 * left by two plus a two-bit kind, followed by its value, and a 0 byte closes the record.
 * unmarshal reads tags until that 0, dispatching on the id and skipping ids it does not know, so
 * the order of fields on the wire does not matter. The constructors, reset, assign and init never
 * leave the string fields null, which marshal relies on when it reads their Length.
 */
using Unique;

namespace LanraRel.Bean
{
    public class GuildWarTerritoryShowInfo : IBean
    {
        /// <summary>
        /// Sent under wire id 62 (tag byte 248 = 62 &lt;&lt; 2); reset and assign leave it
        /// untouched.
        /// </summary>
        public int pIndex;
        public const int BEAN_TYPE = 122004;
        /// <summary>
        /// Wire id 1, tag byte 4 (1 &lt;&lt; 2, kind 0); gsId, guildId, lastGsId and lastGuildId
        /// follow as ids 2, 3, 6 and 7.
        /// </summary>
        public int territoryId;
        public int gsId;
        public long guildId;
        /// <summary>
        /// Wire id 4; strings use kind 1, so the tag byte is 4 &lt;&lt; 2 | 1 = 17, and
        /// guildLeaderName (id 5) uses 21.
        /// </summary>
        public string guildName;
        public string guildLeaderName;
        public int lastGsId;
        public long lastGuildId;
        /// <summary>
        /// Wire id 8, tag byte 33 (8 &lt;&lt; 2 | 1).
        /// </summary>
        public string lastGuildName;
        /// <summary>
        /// Wire id 11, tag byte 44; ids 9 and 10 are not used by this bean and would be skipped on
        /// read.
        /// </summary>
        public int guildLevel;

        /// <summary>
        /// Replaces null names with empty strings so the Length checks in marshal can run.
        /// </summary>
        public GuildWarTerritoryShowInfo(int territoryId, int gsId, long guildId, string guildName, string guildLeaderName, int lastGsId, long lastGuildId, string lastGuildName, int guildLevel)
        {
            this.territoryId = territoryId;
            this.gsId = gsId;
            this.guildId = guildId;
            this.guildName = guildName ?? string.Empty;
            this.guildLeaderName = guildLeaderName ?? string.Empty;
            this.lastGsId = lastGsId;
            this.lastGuildId = lastGuildId;
            this.lastGuildName = lastGuildName ?? string.Empty;
            this.guildLevel = guildLevel;
        }

        public GuildWarTerritoryShowInfo()
        {
            guildName = string.Empty;
            guildLeaderName = string.Empty;
            lastGuildName = string.Empty;
        }

        /// <summary>
        /// Clears every data field to zero or empty; pIndex keeps its value.
        /// </summary>
        public void reset()
        {
            territoryId = 0;
            gsId = 0;
            guildId = 0;
            guildName = string.Empty;
            guildLeaderName = string.Empty;
            lastGsId = 0;
            lastGuildId = 0;
            lastGuildName = string.Empty;
            guildLevel = 0;
        }

        /// <summary>
        /// Copies each data field from b, mapping null names to empty; pIndex is not copied, and b
        /// itself is not reassigned.
        /// </summary>
        public void assign(ref GuildWarTerritoryShowInfo b)
        {
            this.territoryId = b.territoryId;
            this.gsId = b.gsId;
            this.guildId = b.guildId;
            this.guildName = b.guildName ?? string.Empty;
            this.guildLeaderName = b.guildLeaderName ?? string.Empty;
            this.lastGsId = b.lastGsId;
            this.lastGuildId = b.lastGuildId;
            this.lastGuildName = b.lastGuildName ?? string.Empty;
            this.guildLevel = b.guildLevel;
        }

        /** 返回协议类型 可能是int long string byte ISerializable等类型,非封包类型*/
        public int Type()
        {
            return BEAN_TYPE;
        }

        /** 返回协议引用的原始类型 ，在实现协议类时可直接返回0 int long string byte ISerializable*/
        public int reType()
        {
            return 0;
        }

        /* 可预分配的空间大小 */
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

        /* 最大接收数据 */
        public int maxSize()
        {
            return 256;
        }

        /// <summary>
        /// Called at the start of unmarshal; it restores only the three strings, so numeric fields
        /// hold their earlier values until a tag for them arrives.
        /// </summary>
        public void init()
        {
            guildName = string.Empty;
            guildLeaderName = string.Empty;
            lastGuildName = string.Empty;
        }

        public static GuildWarTerritoryShowInfo create()
        {
            GuildWarTerritoryShowInfo ret = new GuildWarTerritoryShowInfo();
            return ret;
        }

        /// <summary>
        /// Writes only fields that differ from zero or empty, in ascending id order, then a 0 byte.
        /// Example: territoryId 5 with everything else default gives tag 4, the encoding of 5, then
        /// 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream s)
        {

            if (territoryId != 0)
            { /* Protocol type.b.variable */
                s.marshal1(4).marshal(territoryId);
            }
            if (gsId != 0)
            { /* Protocol type.b.variable */
                s.marshal1(8).marshal(gsId);
            }
            if (guildId != 0)
            { /* Protocol type.b.variable */
                s.marshal1(12).marshal(guildId);
            }
            // An empty string is omitted, and a reader then keeps the empty value set by init.
            if (guildName.Length > 0)
            { /* Protocol type.b.variable */
                s.marshal1(17).marshal(guildName);
            }
            if (guildLeaderName.Length > 0)
            { /* Protocol type.b.variable */
                s.marshal1(21).marshal(guildLeaderName);
            }
            if (lastGsId != 0)
            { /* Protocol type.b.variable */
                s.marshal1(24).marshal(lastGsId);
            }
            if (lastGuildId != 0)
            { /* Protocol type.b.variable */
                s.marshal1(28).marshal(lastGuildId);
            }
            if (lastGuildName.Length > 0)
            { /* Protocol type.b.variable */
                s.marshal1(33).marshal(lastGuildName);
            }
            if (guildLevel != 0)
            { /* Protocol type.b.variable */
                s.marshal1(44).marshal(guildLevel);
            }
            // pIndex goes out as id 62 after all data fields.
            if (pIndex != 0)
            {
                s.marshal1(248).marshal(pIndex);// 属性
            }
            // The 0 byte is read back as id 0, which ends the unmarshal loop.
            return s.marshal1(0);
        }

        /// <summary>
        /// Decodes fields until an id 0 tag. Example: tag byte 17 gives sk = 17 &amp; 3 = 1 and id
        /// = 17 &gt;&gt; 2 = 4, so the next value is read as a string into guildName.
        /// </summary>
        public OctetsStream unmarshal(OctetsStream s)
        {
            init();
            while (true)
            {
                int first = s.unmarshalUInt1();
                int sk = first & 3;
                int _id = first >> 2;
                switch (_id)
                {
                    case 0: return s;
                    case 1:
                        territoryId = s.unmarshalInt(sk);
                        break;
                    case 2:
                        gsId = s.unmarshalInt(sk);
                        break;
                    case 3:
                        guildId = s.unmarshalLong(sk);
                        break;
                    case 4:
                        guildName = s.unmarshalString(sk);
                        break;
                    case 5:
                        guildLeaderName = s.unmarshalString(sk);
                        break;
                    case 6:
                        lastGsId = s.unmarshalInt(sk);
                        break;
                    case 7:
                        lastGuildId = s.unmarshalLong(sk);
                        break;
                    case 8:
                        lastGuildName = s.unmarshalString(sk);
                        break;
                    case 11:
                        guildLevel = s.unmarshalInt(sk);
                        break;
                    case 62:
                        pIndex = s.unmarshalInt(sk);
                        break;
                    default:
                        // Unknown ids are passed over using their kind bits, so a stream carrying
                        // extra fields can still be read.
                        s.unmarshalSkipVar(sk);
                        break;
                }
            }
        }
        // codegen end
    }
}
