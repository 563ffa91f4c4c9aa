/*
 * Holds a reply with territory and foot stone ids, a nested FootStoneInfo bean and a result code.
 * The nested bean is written inside this bean's stream after a kind-2 tag, and it is removed again
 * if it adds too little. On reading, unmarshal decodes into the nested instance that init()
 * creates.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetFootStoneDetailInfoRe : IBean
	{
		public const int BEAN_TYPE = 122015;
		public int pIndex;

		public int territoryId;
		public int footStoneId;
		public FootStoneInfo footStoneInfo;
		public int ret;

		public GuildWarGetFootStoneDetailInfoRe(int territoryId, int footStoneId, FootStoneInfo footStoneInfo, int ret)
		{
			this.territoryId = territoryId;
			this.footStoneId = footStoneId;
			// The passed-in footStoneInfo argument is stored as the nested object.
			this.footStoneInfo = footStoneInfo;
			this.ret = ret;
		}

public GuildWarGetFootStoneDetailInfoRe()
		{
			// The default constructor creates the nested bean so that reset, assign and marshal
			// can call into it.
			this.footStoneInfo = FootStoneInfo.create();
		}

		public void reset()
		{
			this.territoryId = 0;
			this.footStoneId = 0;
			this.footStoneInfo.reset();
			this.ret = 0;
		}

		public void assign(ref GuildWarGetFootStoneDetailInfoRe b)
		{
			this.territoryId = b.territoryId;
			this.footStoneId = b.footStoneId;
			// This calls the nested bean's assign instead of taking b's reference, so this
			// instance keeps its own FootStoneInfo object.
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
			return 20480;
		}

		public void init()
		{
			this.footStoneInfo = FootStoneInfo.create();
		}

		public static GuildWarGetFootStoneDetailInfoRe create()
		{
			GuildWarGetFootStoneDetailInfoRe tb = new GuildWarGetFootStoneDetailInfoRe();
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
			// Tag 14 is field 3 << 2 with kind 2, which is used for a nested bean.
			int size = s.size();
			this.footStoneInfo.marshal(s.marshal1(14));
			// If the tag plus the nested bean added fewer than 3 bytes, the stream is cut back to
			// its earlier size, so an empty nested bean is not sent. For a bean built like these,
			// all-default values write only the tag and a 0, which is 2 bytes.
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
					// Decodes into the fresh FootStoneInfo that init() has just created.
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
