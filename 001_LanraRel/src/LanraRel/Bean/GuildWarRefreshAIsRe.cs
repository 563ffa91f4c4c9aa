/*
 * Carries a reply for one territory: a list of RoleShowInfo records, a list of offline rids and a
 * result code. It converts these to and from an OctetsStream as tagged fields. marshal writes
 * territoryId, the two lists, ret and pIndex in field-id order, each only when non-zero or
 * non-empty, then a zero tag. unmarshal calls init to give both lists new empty instances, then
 * reads tags until the zero. territoryId, ret and pIndex keep their prior values when they are
 * absent from the stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarRefreshAIsRe : IBean
	{
		public const int BEAN_TYPE = 122022;
		public int pIndex;
		public int territoryId;
		public List<RoleShowInfo> roleShowInfos;
		public List<long> offlineRids;
		public int ret;
		public GuildWarRefreshAIsRe(int territoryId, ICollection<RoleShowInfo> roleShowInfos, ICollection<long> offlineRids, int ret)
		{
			this.territoryId = territoryId;
			this.roleShowInfos = new List<RoleShowInfo>();
			if ((roleShowInfos) != (null))
			{
				this.roleShowInfos.AddRange(roleShowInfos);
			}
			this.offlineRids = new List<long>();
			if ((offlineRids) != (null))
			{
				this.offlineRids.AddRange(offlineRids);
			}
			this.ret = ret;
		}
		public GuildWarRefreshAIsRe()
		{
			roleShowInfos = new List<RoleShowInfo>();
			offlineRids = new List<long>();
		}
		public void reset()
		{
			territoryId = 0;
			roleShowInfos.Clear();
			offlineRids.Clear();
			ret = 0;
		}
		public void assign(ref GuildWarRefreshAIsRe b)
		{
			territoryId = b.territoryId;
			roleShowInfos.Clear();
			if ((b.roleShowInfos) != (null))
			{
				roleShowInfos.AddRange(b.roleShowInfos);
			}
			offlineRids.Clear();
			if ((b.offlineRids) != (null))
			{
				offlineRids.AddRange(b.offlineRids);
			}
			ret = b.ret;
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
			roleShowInfos = new List<RoleShowInfo>();
			offlineRids = new List<long>();
		}
		public static GuildWarRefreshAIsRe create()
		{
			GuildWarRefreshAIsRe o = new GuildWarRefreshAIsRe();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (territoryId != 0)
			{
				s.marshal1(4).marshal(territoryId);
			}
			if ((roleShowInfos != null) && (roleShowInfos.Count > 0))
			{
				// 2818 is 0x0B02. 0x0B is (2 << 2) | 3, which marks field 2 as a list. 0x02 is the
				// element-type byte that every record list here uses, and the reader hands it to
				// unmarshalBeanKV.
				s.marshal2(2818).marshalUInt(roleShowInfos.Count);
				for (int _i = 0; _i < roleShowInfos.Count; _i++)
				{
					s.marshal(roleShowInfos[_i]);
				}
			}
			if ((offlineRids != null) && (offlineRids.Count > 0))
			{
				// 3840 is 0x0F00: field 3 as a list with element-type byte 0, which the reader
				// decodes with unmarshalLongKV.
				s.marshal2(3840).marshalUInt(offlineRids.Count);
				for (int _i = 0; _i < offlineRids.Count; _i++)
				{
					s.marshal(offlineRids[_i]);
				}
			}
			if (ret != 0)
			{
				// Tag 16 is field 4 with wire type 0, which case 4 reads into ret.
				s.marshal1(16).marshal(ret);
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
				// Example: for a stream of tag 0x04, a territoryId value and then tag 0x00, t >> 2
				// is 1 and territoryId is set. Then 0 ends the loop, leaving both lists empty.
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
						// Clearing first means a repeated field 2 replaces the earlier records
						// instead of adding to them.
						roleShowInfos.Clear();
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
								// The capacity cap of 65536 limits only the allocation made up
								// front. The loop still decodes each declared RoleShowInfo.
								roleShowInfos.Capacity = (size < 65536) ? size : 65536;
								for (; size > 0; --size)
								{
									// Each element is a new RoleShowInfo from create, filled by
									// unmarshalBeanKV using the masked element type.
									roleShowInfos.Add(s.unmarshalBeanKV(RoleShowInfo.create(), tt));
								}
							}
						}
						break;
					}

					case 3:
					{
						offlineRids.Clear();
						// Wire type 3 marks a list. Any other type on field 3 is skipped and
						// offlineRids stays empty.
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
								offlineRids.Capacity = (size < 65536) ? size : 65536;
								for (; size > 0; --size)
								{
									// tt holds the low three bits of the element-type byte, which
									// tell unmarshalLongKV how each rid is encoded.
									offlineRids.Add(s.unmarshalLongKV(tt));
								}
							}
						}
						break;
					}

					case 4:
					{
						ret = s.unmarshalInt(tt);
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
