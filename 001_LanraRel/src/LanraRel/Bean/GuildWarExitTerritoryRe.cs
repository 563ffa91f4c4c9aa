/*
 * Holds a result code and a territory id and encodes them on an OctetsStream as tagged fields: ret
 * with tag 4, territoryId with tag 8 and pIndex with tag 248. Zero values are left out, and a 0
 * byte ends the bean. unmarshal reads tags in any order until that 0, skipping field numbers it
 * does not recognise.
 */
using System;

namespace LanraRel.Bean
{
    public class GuildWarExitTerritoryRe : IBean
    {
        public const int BEAN_TYPE = 122024;

		/// <summary>
		/// Carried as field 62. reset does not clear it and assign does not copy it.
		/// </summary>
		public int pIndex;

        public int ret;
        public int territoryId;
        public GuildWarExitTerritoryRe(int ret, int territoryId)
        {
            this.ret = ret;
            this.territoryId = territoryId;
        }
        public GuildWarExitTerritoryRe()
        {
        }

        public void reset()
        {
            ret = 0;
            territoryId = 0;
        }

        public void assign(ref GuildWarExitTerritoryRe b)
        {
            ret = b.ret;
            territoryId = b.territoryId;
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
        /// Has nothing to recreate, so unmarshal overwrites only the fields whose tags it finds.
        /// </summary>
        public void init()
        {
        }

        public static GuildWarExitTerritoryRe create()
        {
            GuildWarExitTerritoryRe b = new GuildWarExitTerritoryRe();
            return b;
        }

        /// <summary>
        /// A ret of 0 is not written, so a reader using a fresh instance from create() sees 0.
        /// </summary>
        public OctetsStream marshal(OctetsStream os)
        {
            if (this.ret != 0)
            {
                os.marshal1(4).marshal(this.ret);
            }
            if (this.territoryId != 0)
            {
                os.marshal1(8).marshal(this.territoryId);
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
                // Tag 4 splits into type 0 and field 1, which selects ret; tag 8 selects
                // territoryId.
                int temp = os.unmarshalUInt1();
                int tag_type = temp & 0x3;

                switch (temp >> 2)
                {
                    case 0:
                        return os;
                    case 1:
                        this.ret = os.unmarshalInt(tag_type);
                        break;
                    case 2:
                        this.territoryId = os.unmarshalInt(tag_type);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Unrecognised field numbers have their value skipped, and decoding continues.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
