/*
 * Holds a settlement reply with a result code, a territory id, three names and a rank, carried in
 * the tag stream shared by these beans. Integers use kind 0 and strings use kind 1. The
 * constructors, assign, reset and init all keep the three strings non-null, and marshal relies on
 * that when it checks their length.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetSettleInfoRe : IBean
	{
		public const int BEAN_TYPE = 122034;
		public int pIndex;

		public int ret;
		public int territoryId;
		public string ownGuildName;
		public string ownThroneRoleName;
		public string topRoleName;
		public int selfRank;

		public GuildWarGetSettleInfoRe(int ret, int territoryId, string ownGuildName, string ownThroneRoleName, string topRoleName, int selfRank)
		{
			this.ret = ret;
			this.territoryId = territoryId;
			// Null arguments are stored as empty strings because marshal reads Length, which would
			// throw on null.
			this.ownGuildName = (ownGuildName ?? "");
			this.ownThroneRoleName = (ownThroneRoleName ?? "");
			this.topRoleName = (topRoleName ?? "");
			this.selfRank = selfRank;
		}

public GuildWarGetSettleInfoRe()
		{
			this.ownGuildName = "";
			this.ownThroneRoleName = "";
			this.topRoleName = "";
		}

		public void reset()
		{
			this.ret = 0;
			this.territoryId = 0;
			this.ownGuildName = "";
			this.ownThroneRoleName = "";
			this.topRoleName = "";
			this.selfRank = 0;
		}

		public void assign(ref GuildWarGetSettleInfoRe b)
		{
			this.ret = b.ret;
			this.territoryId = b.territoryId;
			this.ownGuildName = (b.ownGuildName ?? "");
			this.ownThroneRoleName = (b.ownThroneRoleName ?? "");
			this.topRoleName = (b.topRoleName ?? "");
			this.selfRank = b.selfRank;
		}

		public int Type()
		{
			return 122034;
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
			return this.pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
			// The strings are reset before decoding, so a name missing from the stream reads back
			// as empty. ret, territoryId and selfRank are not reset and keep their prior values.
			this.ownGuildName = "";
			this.ownThroneRoleName = "";
			this.topRoleName = "";
		}

		public static GuildWarGetSettleInfoRe create()
		{
			GuildWarGetSettleInfoRe tb = new GuildWarGetSettleInfoRe();
			return tb;
		}

		/// <summary>
		/// ret and territoryId use ids 1 and 2 (tags 4 and 8). selfRank uses id 6 (tag 24).
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0) {
				s.marshal1(4).marshal(this.ret);
			}
			if (this.territoryId != 0) {
				s.marshal1(8).marshal(this.territoryId);
			}
			// Tag 13 is field 3 << 2 with kind 1 for strings. In the same way, 17 and 21 serve ids
			// 4 and 5. Empty strings are left out.
			if (this.ownGuildName.Length > 0) {
				s.marshal1(13).marshal(this.ownGuildName);
			}
			if (this.ownThroneRoleName.Length > 0) {
				s.marshal1(17).marshal(this.ownThroneRoleName);
			}
			if (this.topRoleName.Length > 0) {
				s.marshal1(21).marshal(this.topRoleName);
			}
			if (this.selfRank != 0) {
				s.marshal1(24).marshal(this.selfRank);
			}
			if (this.pIndex != 0) {
				s.marshal1(248).marshal(this.pIndex);
			}
			s.marshal1(0);
			return s;
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;) {
				int tag = s.unmarshalUInt1();
				int tagType = tag & 0x3;
				switch (tag >> 2) {
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(tagType);
					break;
				case 2:
					this.territoryId = s.unmarshalInt(tagType);
					break;
				case 3:
					// The kind bits from the tag tell unmarshalString how the value is laid out.
					this.ownGuildName = s.unmarshalString(tagType);
					break;
				case 4:
					this.ownThroneRoleName = s.unmarshalString(tagType);
					break;
				case 5:
					this.topRoleName = s.unmarshalString(tagType);
					break;
				case 6:
					this.selfRank = s.unmarshalInt(tagType);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(tagType);
					break;
				default:
					s.unmarshalSkipVar(tagType);
					break;
				}
			}
		}

	}
}
