/*
 * Carries a reply with a result code, a list of Award records and a remaining count, encoded as
 * tagged fields on an OctetsStream. marshal skips zero numbers and an empty list, and closes with
 * a zero tag. unmarshal first calls init, which gives award a new empty list, then reads tags
 * until the zero one and fills fields by id. init does not reset ret, restNum or pIndex.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarOpenChestRe : IBean
	{
		public const int BEAN_TYPE = 122017;
		public int pIndex;
		public int ret;
		public List<Award> award;
		public int restNum;
		public GuildWarOpenChestRe(int ret, ICollection<Award> award, int restNum)
		{
			this.ret = ret;
			this.award = new List<Award>();
			if ((award) != (null))
			{
				this.award.AddRange(award);
			}
			this.restNum = restNum;
		}
		public GuildWarOpenChestRe()
		{
			award = new List<Award>();
		}
		public void reset()
		{
			ret = 0;
			award.Clear();
			restNum = 0;
		}
		public void assign(ref GuildWarOpenChestRe b)
		{
			ret = b.ret;
			award.Clear();
			if ((b.award) != (null))
			{
				award.AddRange(b.award);
			}
			restNum = b.restNum;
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
			award = new List<Award>();
		}
		public static GuildWarOpenChestRe create()
		{
			GuildWarOpenChestRe o = new GuildWarOpenChestRe();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if ((award != null) && (award.Count > 0))
			{
				// 3842 is 0x0F02. 0x0F is (3 << 2) | 3, which marks field 3 as a list. 0x02 is the
				// element-type byte, which unmarshal reads, masks to three bits and passes to
				// unmarshalBeanKV.
				s.marshal2(3842).marshalUInt(award.Count);
				for (int _i = 0; _i < award.Count; _i++)
				{
					s.marshal(award[_i]);
				}
			}
			if (restNum != 0)
			{
				// Tag 16 is field 4 with wire type 0. The ids used are 1, 3 and 4, and unmarshal
				// has cases for the same ids.
				s.marshal1(16).marshal(restNum);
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

					case 3:
					{
						// Clearing first means a repeated field 3 in the stream replaces the
						// earlier list instead of appending to it.
						award.Clear();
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
								// The cap of 65536 limits only the up-front allocation; every
								// declared element is still read.
								award.Capacity = (size < 65536) ? size : 65536;
								for (; size > 0; --size)
								{
									// Each element is decoded into a fresh Award obtained from
									// Award.create.
									award.Add(s.unmarshalBeanKV(Award.create(), tt));
								}
							}
						}
						break;
					}

					case 4:
					{
						restNum = s.unmarshalInt(tt);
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
