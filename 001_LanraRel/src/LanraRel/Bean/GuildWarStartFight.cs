/*
 * Carries a fight request: territoryId, footStoneId, rivalRid, the isSuiside flag and rid. It
 * converts these to and from an OctetsStream as tagged fields with ids 1 to 5, plus id 62 for
 * pIndex. Zero numbers and a false flag are left out, and a zero tag ends the record. init does
 * nothing, so unmarshal only overwrites fields present in the stream; decoding into a new instance
 * from create gives zeros and false for the rest.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarStartFight : IBean
	{
		public const int BEAN_TYPE = 122008;
		public int pIndex;
		public int territoryId;
		public int footStoneId;
		public long rivalRid;
		public bool isSuiside;
		public long rid;
		public GuildWarStartFight(int territoryId, int footStoneId, long rivalRid, bool isSuiside, long rid)
		{
			this.territoryId = territoryId;
			this.footStoneId = footStoneId;
			this.rivalRid = rivalRid;
			this.isSuiside = isSuiside;
			this.rid = rid;
		}
		public GuildWarStartFight()
		{
		}
		public void reset()
		{
			territoryId = 0;
			footStoneId = 0;
			rivalRid = 0L;
			isSuiside = false;
			rid = 0L;
		}
		public void assign(ref GuildWarStartFight b)
		{
			territoryId = b.territoryId;
			footStoneId = b.footStoneId;
			rivalRid = b.rivalRid;
			isSuiside = b.isSuiside;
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
		public void init()
		{
		}
		public static GuildWarStartFight create()
		{
			GuildWarStartFight o = new GuildWarStartFight();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (territoryId != 0)
			{
				s.marshal1(4).marshal(territoryId);
			}
			if (footStoneId != 0)
			{
				s.marshal1(8).marshal(footStoneId);
			}
			if (rivalRid != 0)
			{
				s.marshal1(12).marshal(rivalRid);
			}
			if (isSuiside)
			{
				// The flag is written as tag 16 (field 4, wire type 0) followed by the single byte
				// 1. False is encoded by leaving the field out.
				s.marshal1(16).marshal1(1);
			}
			if (rid != 0)
			{
				// Tag 20 is 5 << 2, field 5, which case 5 reads as a long.
				s.marshal1(20).marshal(rid);
			}
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				int t = s.unmarshalUInt1();
				int tt = t & 3;
				switch (t >> 2)
				{
					case 0:
					{
						return s;
					}

					case 1:
					{
						territoryId = s.unmarshalInt(tt);
						break;
					}

					case 2:
					{
						footStoneId = s.unmarshalInt(tt);
						break;
					}

					case 3:
					{
						rivalRid = s.unmarshalLong(tt);
						break;
					}

					case 4:
					{
						// Any non-zero value counts as true, so the byte 1 that marshal writes
						// reads back as true.
						isSuiside = (s.unmarshalInt(tt) != 0);
						break;
					}

					case 5:
					{
						rid = s.unmarshalLong(tt);
						break;
					}

					case 62:
					{
						pIndex = s.unmarshalInt(tt);
						break;
					}

					default:
					{
						s.unmarshalSkipVar(tt);
						break;
					}
				}
			}
		}
	}
}
