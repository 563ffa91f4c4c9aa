/*
 * Holds a territory id and a rid and encodes them on an OctetsStream. Each non-zero value is
 * written after a tag byte equal to its field number shifted left two. pIndex follows as field 62
 * when it is non-zero, then a 0 byte ends the bean. unmarshal reads tags until that 0, so only the
 * fields present are assigned and unknown field numbers are skipped.
 */
using System;

namespace LanraRel.Bean
{
    public class GuildWarExitTerritory : IBean
    {
        public const int BEAN_TYPE = 122023;

		/// <summary>
		/// Sent with tag 248 (field 62). It is not changed by reset or assign.
		/// </summary>
		public int pIndex;

        public int territoryId;
        public long rid;
        public GuildWarExitTerritory(int territoryId, long rid)
        {
            this.territoryId = territoryId;
            this.rid = rid;
        }
        public GuildWarExitTerritory()
        {
        }

        public void reset()
        {
            territoryId = 0;
            rid = 0;
        }

        public void assign(ref GuildWarExitTerritory b)
        {
            territoryId = b.territoryId;
            rid = b.rid;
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
        /// Empty because there are no lists. After unmarshal, fields absent from the stream keep
        /// whatever this object held.
        /// </summary>
        public void init()
        {
        }

        public static GuildWarExitTerritory create()
        {
            GuildWarExitTerritory b = new GuildWarExitTerritory();
            return b;
        }

        /// <summary>
        /// A territoryId of 0 writes nothing, so a reader decoding into a fresh instance sees 0 for
        /// it.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            if (this.territoryId != 0)
            {
                os.marshal1(4).marshal(this.territoryId);
            }
            if (this.rid != 0)
            {
                os.marshal1(8).marshal(this.rid);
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
                // Tag 8, for example, gives type 0 and field 2, which is read as a long into rid.
                int temp = os.unmarshalUInt1();
                int tag_type = temp & 0x3;

                switch (temp >> 2)
                {
                    case 0:
                        return os;
                    case 1:
                        this.territoryId = os.unmarshalInt(tag_type);
                        break;
                    case 2:
                        this.rid = os.unmarshalLong(tag_type);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Field numbers without a case are skipped by their type bits, so the loop can
                    // reach the closing 0.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
