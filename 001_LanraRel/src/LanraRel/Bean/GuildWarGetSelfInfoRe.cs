/*
 * Holds a reply with a single territory id, and writes it to and reads it from the tag stream used
 * by these beans. In that stream, tag >> 2 is the field id, tag & 3 is the value kind, and a 0 tag
 * ends the bean.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetSelfInfoRe : IBean
	{
		public const int BEAN_TYPE = 122001;
		public int pIndex;

		public int territoryId;

		public GuildWarGetSelfInfoRe(int territoryId)
		{
			this.territoryId = territoryId;
		}

public GuildWarGetSelfInfoRe()
		{
		}

		public void reset()
		{
			this.territoryId = 0;
		}

		public void assign(ref GuildWarGetSelfInfoRe b)
		{
			this.territoryId = b.territoryId;
		}

		public int Type()
		{
			return 122001;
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
		}

		public static GuildWarGetSelfInfoRe create()
		{
			GuildWarGetSelfInfoRe tb = new GuildWarGetSelfInfoRe();
			return tb;
		}

		/// <summary>
		/// territoryId is field 1 (tag 4) and is left out when 0. A decoder therefore sees a zero
		/// territory id only as a missing tag.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.territoryId != 0) {
				s.marshal1(4).marshal(this.territoryId);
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
				case 62:
					this.pIndex = s.unmarshalInt(tagType);
					break;
				// Tags with any other id are skipped according to their kind.
				default:
					s.unmarshalSkipVar(tagType);
					break;
				}
			}
		}

	}
}
