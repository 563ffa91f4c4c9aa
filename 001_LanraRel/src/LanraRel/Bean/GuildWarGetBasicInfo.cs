/*
 * Holds a rid and a guildId, both longs, and encodes them on an OctetsStream as tagged fields: rid
 * with tag 4, guildId with tag 8 and pIndex with tag 248. Only non-zero values are written, and a
 * 0 byte ends the bean. unmarshal reads tags until that 0 and skips field numbers it does not
 * recognise.
 */
using System;

namespace LanraRel.Bean
{
    public class GuildWarGetBasicInfo : IBean
    {
        public const int BEAN_TYPE = 122000;

		/// <summary>
		/// Sent as field 62. It is left unchanged by reset and assign.
		/// </summary>
		public int pIndex;

        public long rid;
        public long guildId;
        public GuildWarGetBasicInfo(long rid, long guildId)
        {
            this.rid = rid;
            this.guildId = guildId;
        }
        public GuildWarGetBasicInfo()
        {
        }

        public void reset()
        {
            rid = 0;
            guildId = 0;
        }

        public void assign(ref GuildWarGetBasicInfo b)
        {
            rid = b.rid;
            guildId = b.guildId;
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

		public int maxSize()
		{
			return 256;
		}

        /// <summary>
        /// Empty because both fields are scalars. Fields absent from a decoded stream keep this
        /// object's earlier values.
        /// </summary>
        public void init()
        {
        }

        public static GuildWarGetBasicInfo create()
        {
            GuildWarGetBasicInfo b = new GuildWarGetBasicInfo();
            return b;
        }

        /// <summary>
        /// Both ids go out with type bits 0, the same as int fields. The reader uses the field
        /// number to decide to read them with unmarshalLong.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            if (this.rid != 0)
            {
                os.marshal1(4).marshal(this.rid);
            }
            if (this.guildId != 0)
            {
                os.marshal1(8).marshal(this.guildId);
            }
            if (this.pIndex != 0)
            {
                os.marshal1(248).marshal(this.pIndex);
            }
            return os.marshal1(0);
        }

        public OctetsStream unmarshal(OctetsStream os)
        {
            this.init();
            while (true)
            {
                // Tag 8, for example, gives type 0 and field 2, which is read into guildId.
                int temp = os.unmarshalUInt1();
                int tag_type = temp & 0x3;

                switch (temp >> 2)
                {
                    case 0:
                        return os;
                    case 1:
                        this.rid = os.unmarshalLong(tag_type);
                        break;
                    case 2:
                        this.guildId = os.unmarshalLong(tag_type);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Unrecognised field numbers have their value skipped, so reading continues to
                    // the closing 0.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
