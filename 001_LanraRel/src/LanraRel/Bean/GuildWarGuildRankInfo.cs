/*
 * Holds one guild's ranking entry: guildId, gsId, guildName and count. It encodes these as tagged
 * fields on an OctetsStream, writing only non-zero or non-empty values plus pIndex under id 62,
 * and ends with a zero tag. unmarshal reads them back by field id until it reaches that zero tag.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarGuildRankInfo : IBean
	{
		public const int BEAN_TYPE = 122099;
		public int pIndex;
		public long guildId;
		public int gsId;
		public string guildName;
		public long count;
		public GuildWarGuildRankInfo(long guildId, int gsId, string guildName, long count)
		{
			this.guildId = guildId;
			this.gsId = gsId;
			// guildName is kept non-null so that marshal can read its Length without a null check.
			this.guildName = ((guildName) != (null)) ? guildName : "";
			this.count = count;
		}
		public GuildWarGuildRankInfo()
		{
			guildName = "";
		}
		public void reset()
		{
			guildId = 0L;
			gsId = 0;
			guildName = "";
			count = 0L;
		}
		public void assign(ref GuildWarGuildRankInfo b)
		{
			guildId = b.guildId;
			gsId = b.gsId;
			guildName = ((b.guildName) != (null)) ? b.guildName : "";
			count = b.count;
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
			return 20480;
		}
		public void init()
		{
			guildName = "";
		}
		public static GuildWarGuildRankInfo create()
		{
			GuildWarGuildRankInfo o = new GuildWarGuildRankInfo();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (guildId != 0)
			{
				s.marshal1(4).marshal(guildId);
			}
			if (gsId != 0)
			{
				s.marshal1(8).marshal(gsId);
			}
			if (guildName.Length > 0)
			{
				// Tag 13 is (3 << 2) | 1, meaning field 3 with wire type 1. Case 3 reads it back
				// with unmarshalString.
				s.marshal1(13).marshal(guildName);
			}
			if (count != 0)
			{
				s.marshal1(16).marshal(count);
			}
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init only resets guildName to empty. guildId, gsId, count and pIndex keep their
			// current values unless the stream carries them.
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
						guildId = s.unmarshalLong(tt);
						break;
					}

					case 2:
					{
						gsId = s.unmarshalInt(tt);
						break;
					}

					case 3:
					{
						guildName = s.unmarshalString(tt);
						break;
					}

					case 4:
					{
						count = s.unmarshalLong(tt);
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
