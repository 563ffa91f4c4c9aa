/*
 * Carries the reply to a fight request: result code, territoryId, footStoneId, a list of
 * GetOtherRoleAppearenceInfoRe records, the isSuiside flag, rid and restHpPercent. marshal writes
 * these as tagged fields with ids 1 to 7, skipping zero, false or empty values, adds pIndex under
 * id 62 and ends with a zero tag. unmarshal calls init, which replaces only roleDetailInfo. It
 * then reads tags until the zero tag, fills fields by id and skips unknown ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarStartFightRe : IBean
	{
		public const int BEAN_TYPE = 122009;
		public int pIndex;
		public int ret;
		public int territoryId;
		public int footStoneId;
		public List<GetOtherRoleAppearenceInfoRe> roleDetailInfo;
		public bool isSuiside;
		public long rid;
		public int restHpPercent;
		public GuildWarStartFightRe(int ret, int territoryId, int footStoneId, ICollection<GetOtherRoleAppearenceInfoRe> roleDetailInfo, bool isSuiside, long rid, int restHpPercent)
		{
			this.ret = ret;
			this.territoryId = territoryId;
			this.footStoneId = footStoneId;
			this.roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
			if ((roleDetailInfo) != (null))
			{
				this.roleDetailInfo.AddRange(roleDetailInfo);
			}
			this.isSuiside = isSuiside;
			this.rid = rid;
			this.restHpPercent = restHpPercent;
		}
		public GuildWarStartFightRe()
		{
			roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
		}
		public void reset()
		{
			ret = 0;
			territoryId = 0;
			footStoneId = 0;
			roleDetailInfo.Clear();
			isSuiside = false;
			rid = 0L;
			restHpPercent = 0;
		}
		public void assign(ref GuildWarStartFightRe b)
		{
			ret = b.ret;
			territoryId = b.territoryId;
			footStoneId = b.footStoneId;
			roleDetailInfo.Clear();
			if ((b.roleDetailInfo) != (null))
			{
				roleDetailInfo.AddRange(b.roleDetailInfo);
			}
			isSuiside = b.isSuiside;
			rid = b.rid;
			restHpPercent = b.restHpPercent;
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
			roleDetailInfo = new List<GetOtherRoleAppearenceInfoRe>();
		}
		public static GuildWarStartFightRe create()
		{
			GuildWarStartFightRe o = new GuildWarStartFightRe();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (territoryId != 0)
			{
				s.marshal1(8).marshal(territoryId);
			}
			if (footStoneId != 0)
			{
				s.marshal1(12).marshal(footStoneId);
			}
			if ((roleDetailInfo != null) && (roleDetailInfo.Count > 0))
			{
				// 4866 is 0x1302. 0x13 is (4 << 2) | 3, which marks field 4 as a list. 0x02 is the
				// element-type byte that the reader masks and passes to unmarshalBeanKV.
				s.marshal2(4866).marshalUInt(roleDetailInfo.Count);
				for (int _i = 0; _i < roleDetailInfo.Count; _i++)
				{
					s.marshal(roleDetailInfo[_i]);
				}
			}
			if (isSuiside)
			{
				// Tag 20 is field 5 with wire type 0, followed by the byte 1. A false flag is not
				// written at all.
				s.marshal1(20).marshal1(1);
			}
			if (rid != 0)
			{
				s.marshal1(24).marshal(rid);
			}
			if (restHpPercent != 0)
			{
				// Tag 28 is 7 << 2, field 7, which case 7 reads back.
				s.marshal1(28).marshal(restHpPercent);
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
						ret = s.unmarshalInt(tt);
						break;
					}

					case 2:
					{
						territoryId = s.unmarshalInt(tt);
						break;
					}

					case 3:
					{
						footStoneId = s.unmarshalInt(tt);
						break;
					}

					case 4:
					{
						roleDetailInfo.Clear();
						// Wire type 3 marks a list. Any other type on field 4 is skipped and
						// roleDetailInfo stays empty.
						if (tt != 3)
						{
							s.unmarshalSkipVar(tt);
						}
						else
						{
							// This second header byte is the one marshal wrote as the low byte of
							// 4866. With 0x02, tt >> 3 is 0, so the count and the elements follow.
							tt = s.unmarshalUInt1();
							if ((tt >> 3) != 0)
							{
								s.unmarshalSkipVarSub(tt);
							}
							else
							{
								tt &= 7;
								int size = s.unmarshalUInt();
								// The capacity is capped at 65536, but the loop still decodes all
								// size elements.
								roleDetailInfo.Capacity = (size < 65536) ? size : 65536;
								for (; size > 0; --size)
								{
									roleDetailInfo.Add(s.unmarshalBeanKV(GetOtherRoleAppearenceInfoRe.create(), tt));
								}
							}
						}
						break;
					}

					case 5:
					{
						// Any non-zero value reads as true, which matches the single byte 1 that
						// marshal writes for true.
						isSuiside = (s.unmarshalInt(tt) != 0);
						break;
					}

					case 6:
					{
						rid = s.unmarshalLong(tt);
						break;
					}

					case 7:
					{
						restHpPercent = s.unmarshalInt(tt);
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
