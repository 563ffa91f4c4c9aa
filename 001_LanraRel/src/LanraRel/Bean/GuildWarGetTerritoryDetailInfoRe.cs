/*
 * Holds a reply with territory and foot stone ids, a nested FootStoneInfo bean and a result code,
 * and converts it through the tag stream. The nested bean is written after a kind-2 tag and then
 * removed if it adds fewer than 3 bytes. On decoding, init() creates a new FootStoneInfo, and the
 * nested data is read into it.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetTerritoryDetailInfoRe : IBean
	{
		public const int BEAN_TYPE = 122015;
		public int pIndex;

		public int territoryId;
		public int footStoneId;
		public FootStoneInfo footStoneInfo;
		public int ret;

		public GuildWarGetTerritoryDetailInfoRe(int territoryId, int footStoneId, FootStoneInfo footStoneInfo, int ret)
		{
			this.territoryId = territoryId;
			this.footStoneId = footStoneId;
			// The footStoneInfo argument is stored as the nested object.
			this.footStoneInfo = footStoneInfo;
			this.ret = ret;
		}

public GuildWarGetTerritoryDetailInfoRe()
		{
			// The nested bean always exists after default construction, so reset, assign and
			// marshal can call into it.
			this.footStoneInfo = FootStoneInfo.create();
		}

		public void reset()
		{
			this.territoryId = 0;
			this.footStoneId = 0;
			this.footStoneInfo.reset();
			this.ret = 0;
		}

		public void assign(ref GuildWarGetTerritoryDetailInfoRe b)
		{
			this.territoryId = b.territoryId;
			this.footStoneId = b.footStoneId;
			// The nested values are copied through FootStoneInfo.assign, and this instance keeps
			// its own FootStoneInfo reference.
			this.footStoneInfo.assign(ref b.footStoneInfo);
			this.ret = b.ret;
		}

		public int Type()
		{
			return 122015;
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
			return 256;
		}

		public void init()
		{
			this.footStoneInfo = FootStoneInfo.create();
		}

		public static GuildWarGetTerritoryDetailInfoRe create()
		{
			GuildWarGetTerritoryDetailInfoRe tb = new GuildWarGetTerritoryDetailInfoRe();
			return tb;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.territoryId != 0) {
				s.marshal1(4).marshal(this.territoryId);
			}
			if (this.footStoneId != 0) {
				s.marshal1(8).marshal(this.footStoneId);
			}
			// The size is recorded before writing tag 14 (field 3 << 2, kind 2) so that the nested
			// write can be undone.
			int size = s.size();
			this.footStoneInfo.marshal(s.marshal1(14));
			// Growth below 3 bytes means only the tag and an empty nested bean were written, for
			// example 1 tag byte plus a single 0. In that case the stream is cut back and the
			// field is not sent.
			if (s.size() - size < 3) {
				s.resize(size);
			}
			if (this.ret != 0) {
				s.marshal1(16).marshal(this.ret);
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
					this.territoryId = s.unmarshalInt(tagType);
					break;
				case 2:
					this.footStoneId = s.unmarshalInt(tagType);
					break;
				case 3:
					// Fills the FootStoneInfo that init() created at the start of this call.
					s.unmarshalBean(this.footStoneInfo, tagType);
					break;
				case 4:
					this.ret = s.unmarshalInt(tagType);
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
