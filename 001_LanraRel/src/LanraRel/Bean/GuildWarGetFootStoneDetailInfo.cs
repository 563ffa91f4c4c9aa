/*
 * Encodes a request that names a territory, a foot stone id and an rid, in the tag stream shared
 * by these beans. marshal writes only the nonzero fields, each as a tag byte (field id << 2)
 * followed by the value, and ends with 0. unmarshal reads tags until that 0 and skips any ids it
 * does not handle.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetFootStoneDetailInfo : IBean
	{
		public const int BEAN_TYPE = 122014;
		public int pIndex;

		public int territoryId;
		public int footStoneId;
		public long rid;

		public GuildWarGetFootStoneDetailInfo(int territoryId, int footStoneId, long rid)
		{
			this.territoryId = territoryId;
			this.footStoneId = footStoneId;
			this.rid = rid;
		}

public GuildWarGetFootStoneDetailInfo()
		{
		}

		public void reset()
		{
			this.territoryId = 0;
			this.footStoneId = 0;
			this.rid = 0L;
		}

		public void assign(ref GuildWarGetFootStoneDetailInfo b)
		{
			this.territoryId = b.territoryId;
			this.footStoneId = b.footStoneId;
			this.rid = b.rid;
		}

		public int Type()
		{
			return 122014;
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

		public static GuildWarGetFootStoneDetailInfo create()
		{
			GuildWarGetFootStoneDetailInfo tb = new GuildWarGetFootStoneDetailInfo();
			return tb;
		}

		/// <summary>
		/// Ids 1, 2 and 3 map to tags 4, 8 and 12. The same ids select the cases in unmarshal, so
		/// changing a number on one side means changing it on the other.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.territoryId != 0) {
				s.marshal1(4).marshal(this.territoryId);
			}
			if (this.footStoneId != 0) {
				s.marshal1(8).marshal(this.footStoneId);
			}
			if (this.rid != 0L) {
				s.marshal1(12).marshal(this.rid);
			}
			if (this.pIndex != 0) {
				s.marshal1(248).marshal(this.pIndex);
			}
			s.marshal1(0);
			return s;
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// Because init() is empty, a field whose tag is absent stays unchanged. Only reset()
			// zeroes the fields of a reused instance.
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
					this.rid = s.unmarshalLong(tagType);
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
