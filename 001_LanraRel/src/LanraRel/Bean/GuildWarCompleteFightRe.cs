/*
 * Holds a reply with a result code, territory and foot stone ids and a winTwoFail flag, and
 * encodes it on an OctetsStream as tagged fields ended by a 0 byte. marshal omits zero values and
 * a false flag. unmarshal assigns only the fields whose tags it finds, so a freshly created
 * instance reads absent fields as 0 or false.
 */
using System;

namespace LanraRel.Bean
{
    public class GuildWarCompleteFightRe : IBean
    {
        public const int BEAN_TYPE = 122011;

		/// <summary>
		/// Sent as field 62 (tag 248). It is left unchanged by reset and assign.
		/// </summary>
		public int pIndex;

        public int ret;
        public int territoryId;
        public int footStoneId;
        public bool winTwoFail;
        public GuildWarCompleteFightRe(int ret, int territoryId, int footStoneId, bool winTwoFail)
        {
            this.ret = ret;
            this.territoryId = territoryId;
            this.footStoneId = footStoneId;
            this.winTwoFail = winTwoFail;
        }
        public GuildWarCompleteFightRe()
        {
        }

        public void reset()
        {
            ret = 0;
            territoryId = 0;
            footStoneId = 0;
            winTwoFail = false;
        }

        public void assign(ref GuildWarCompleteFightRe b)
        {
            ret = b.ret;
            territoryId = b.territoryId;
            footStoneId = b.footStoneId;
            winTwoFail = b.winTwoFail;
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

		/// <summary>
		/// Returns 20 * 1024 = 20480, which is larger than the 256 returned by
		/// GuildWarCompleteFight.
		/// </summary>
		public int maxSize()
		{
			return 20 * 1024;
		}

        /// <summary>
        /// Empty because there are no lists to recreate. Fields missing from a decoded stream
        /// therefore keep their earlier values.
        /// </summary>
        public void init()
        {
        }

        public static GuildWarCompleteFightRe create()
        {
            GuildWarCompleteFightRe b = new GuildWarCompleteFightRe();
            return b;
        }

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
            if (this.footStoneId != 0)
            {
                os.marshal1(12).marshal(this.footStoneId);
            }
            // The flag is written as tag 16 (field 4) followed by the single byte 1. A false flag
            // writes nothing.
            if (this.winTwoFail == true)
            {
                os.marshal1(16).marshal1(1);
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
                // For example, tag 12 gives type 0 and field 3, which is read into footStoneId.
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
                    case 3:
                        this.footStoneId = os.unmarshalInt(tag_type);
                        break;
                    case 4:
                        // Any non-zero value decodes as true, so a sender that writes 2 also
                        // yields true.
                        this.winTwoFail = (os.unmarshalInt(tag_type) == 0 ? false : true);
                        break;
                    case 62:
                        this.pIndex = os.unmarshalInt(tag_type);
                        break;
                    // Field numbers without a case have their value skipped, and reading
                    // continues.
                    default:
                        os.unmarshalSkipVar(tag_type);
                        break;
                }
            }
        }
    }
}
