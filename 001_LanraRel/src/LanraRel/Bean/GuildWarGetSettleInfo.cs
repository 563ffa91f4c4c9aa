/*
 * Encodes a request that names a territory and an rid, using the tag stream of these beans.
 * marshal writes each nonzero field after a tag byte (id << 2) and ends with 0. unmarshal reads
 * until that 0 and passes over ids it does not handle.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetSettleInfo : IBean
	{
		public const int BEAN_TYPE = 122033;
		public int pIndex;

		public int territoryId;
		public long rid;

		public GuildWarGetSettleInfo(int territoryId, long rid)
		{
			this.territoryId = territoryId;
			this.rid = rid;
		}

public GuildWarGetSettleInfo()
		{
		}

		public void reset()
		{
			this.territoryId = 0;
			this.rid = 0L;
		}

		public void assign(ref GuildWarGetSettleInfo b)
		{
			this.territoryId = b.territoryId;
			this.rid = b.rid;
		}

		public int Type()
		{
			return 122033;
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

		public static GuildWarGetSettleInfo create()
		{
			GuildWarGetSettleInfo tb = new GuildWarGetSettleInfo();
			return tb;
		}

		/// <summary>
		/// territoryId and rid take ids 1 and 2 (tags 4 and 8), and unmarshal matches them in cases
		/// 1 and 2.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.territoryId != 0) {
				s.marshal1(4).marshal(this.territoryId);
			}
			if (this.rid != 0L) {
				s.marshal1(8).marshal(this.rid);
			}
			if (this.pIndex != 0) {
				s.marshal1(248).marshal(this.pIndex);
			}
			s.marshal1(0);
			return s;
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// Since init() is empty, absent tags leave the earlier values in place. Only reset()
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
