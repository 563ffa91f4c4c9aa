/*
 * Carries a territoryId, an rid and a list of oldRids, and converts them to and from an
 * OctetsStream as tagged fields. marshal writes non-zero numbers and a non-empty list under their
 * field ids, then pIndex under id 62, and ends with a zero tag. unmarshal calls init to get a new
 * empty oldRids, then reads tags in a loop until that zero and skips ids it does not know. init
 * leaves territoryId, rid and pIndex untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarRefreshAIs : IBean
	{
		public const int BEAN_TYPE = 122021;
		public int pIndex;
		public int territoryId;
		public long rid;
		public List<long> oldRids;
		public GuildWarRefreshAIs(int territoryId, long rid, ICollection<long> oldRids)
		{
			this.territoryId = territoryId;
			this.rid = rid;
			this.oldRids = new List<long>();
			if ((oldRids) != (null))
			{
				this.oldRids.AddRange(oldRids);
			}
		}
		public GuildWarRefreshAIs()
		{
			oldRids = new List<long>();
		}
		public void reset()
		{
			territoryId = 0;
			rid = 0L;
			oldRids.Clear();
		}
		public void assign(ref GuildWarRefreshAIs b)
		{
			territoryId = b.territoryId;
			rid = b.rid;
			oldRids.Clear();
			if ((b.oldRids) != (null))
			{
				oldRids.AddRange(b.oldRids);
			}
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
			// init assigns a new list rather than clearing the old one. Any list a caller got
			// earlier from this object is therefore left as it was.
			oldRids = new List<long>();
		}
		public static GuildWarRefreshAIs create()
		{
			GuildWarRefreshAIs o = new GuildWarRefreshAIs();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (territoryId != 0)
			{
				s.marshal1(4).marshal(territoryId);
			}
			if (rid != 0)
			{
				// Tag 8 is field 2 with wire type 0, which case 2 reads with unmarshalLong.
				s.marshal1(8).marshal(rid);
			}
			if ((oldRids != null) && (oldRids.Count > 0))
			{
				// 3840 is 0x0F00. 0x0F is (3 << 2) | 3, which marks field 3 as a list. 0x00 is the
				// element-type byte, which the reader passes to unmarshalLongKV.
				s.marshal2(3840).marshalUInt(oldRids.Count);
				for (int _i = 0; _i < oldRids.Count; _i++)
				{
					s.marshal(oldRids[_i]);
				}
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
						rid = s.unmarshalLong(tt);
						break;
					}

					case 3:
					{
						// Clearing first means a repeated field 3 replaces the earlier list rather
						// than extending it.
						oldRids.Clear();
						if (tt != 3)
						{
							s.unmarshalSkipVar(tt);
						}
						else
						{
							tt = s.unmarshalUInt1();
							if ((tt >> 3) != 0)
							{
								s.unmarshalSkipVarSub(tt);
							}
							else
							{
								tt &= 7;
								int size = s.unmarshalUInt();
								// The capacity is capped at 65536, but every one of the declared
								// size elements is still read.
								oldRids.Capacity = (size < 65536) ? size : 65536;
								for (; size > 0; --size)
								{
									oldRids.Add(s.unmarshalLongKV(tt));
								}
							}
						}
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
