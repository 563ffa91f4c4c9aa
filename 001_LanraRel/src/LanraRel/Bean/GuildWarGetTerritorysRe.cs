/*
 * Carries a reply holding a list of territory ids, a list of territory display records and a
 * result code, and converts it to and from an OctetsStream as tagged fields. Each tag byte is
 * (field id << 2) | wire type. marshal writes only non-empty lists and non-zero numbers, then a
 * zero tag. unmarshal loops over tags until that zero, fills fields by id and skips ids it does
 * not know. unmarshal first calls init, which replaces both lists but leaves ret and pIndex as
 * they were.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarGetTerritorysRe : IBean
	{
		public const int BEAN_TYPE = 122003;
		public int pIndex;
		public List<int> territoryIds;
		public List<GuildWarTerritoryShowInfo> infos;
		public int ret;
		public GuildWarGetTerritorysRe(ICollection<int> territoryIds, ICollection<GuildWarTerritoryShowInfo> infos, int ret)
		{
			this.territoryIds = new List<int>();
			if ((territoryIds) != (null))
			{
				this.territoryIds.AddRange(territoryIds);
			}
			this.infos = new List<GuildWarTerritoryShowInfo>();
			if ((infos) != (null))
			{
				this.infos.AddRange(infos);
			}
			this.ret = ret;
		}
		public GuildWarGetTerritorysRe()
		{
			territoryIds = new List<int>();
			infos = new List<GuildWarTerritoryShowInfo>();
		}
		public void reset()
		{
			territoryIds.Clear();
			infos.Clear();
			ret = 0;
		}
		public void assign(ref GuildWarGetTerritorysRe b)
		{
			territoryIds.Clear();
			if ((b.territoryIds) != (null))
			{
				territoryIds.AddRange(b.territoryIds);
			}
			infos.Clear();
			if ((b.infos) != (null))
			{
				infos.AddRange(b.infos);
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
			return 256;
		}
		public void init()
		{
			territoryIds = new List<int>();
			infos = new List<GuildWarTerritoryShowInfo>();
		}
		public static GuildWarGetTerritorysRe create()
		{
			GuildWarGetTerritorysRe o = new GuildWarGetTerritorysRe();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if ((territoryIds != null) && (territoryIds.Count > 0))
			{
				// 1792 is 0x0700. 0x07 is (1 << 2) | 3, which the reader sees as field 1 with list
				// wire type 3. 0x00 is the element-type byte the reader checks before it reads the
				// count.
				s.marshal2(1792).marshalUInt(territoryIds.Count);
				for (int _i = 0; _i < territoryIds.Count; _i++)
				{
					s.marshal(territoryIds[_i]);
				}
			}
			if ((infos != null) && (infos.Count > 0))
			{
				s.marshal2(2818).marshalUInt(infos.Count);
				for (int _i = 0; _i < infos.Count; _i++)
				{
					s.marshal(infos[_i]);
				}
			}
			if (ret != 0)
			{
				// Tag 12 is field 3 with wire type 0, which matches case 3 in unmarshal.
				s.marshal1(12).marshal(ret);
			}
			if (pIndex != 0)
			{
				// Tag 248 is 62 << 2, the field id these beans all use for pIndex.
				s.marshal1(248).marshal(pIndex);
			}
			// A zero tag marks the end of the record, and unmarshal returns when it reads it.
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				// The low two bits of the tag are the wire type and the rest is the field id. For
				// tag 12, t >> 2 is 3 and tt is 0.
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
						territoryIds.Clear();
						// A list field must arrive with wire type 3. Any other type is skipped as
						// a plain value and territoryIds stays empty.
						if (tt != 3)
						{
							s.unmarshalSkipVar(tt);
						}
						else
						{
							tt = s.unmarshalUInt1();
							// If the element-type byte has bits set above the low three, the value
							// goes to unmarshalSkipVarSub and the list stays empty.
							if ((tt >> 3) != 0)
							{
								s.unmarshalSkipVarSub(tt);
							}
							else
							{
								tt &= 7;
								int size = s.unmarshalUInt();
								// The capacity is capped at 65536 to limit memory reserved up
								// front, but the loop still reads all size elements.
								territoryIds.Capacity = (size < 65536) ? size : 65536;
								for (; size > 0; --size)
								{
									// tt now holds only the low three bits, which tell
									// unmarshalIntKV how each element is encoded.
									territoryIds.Add(s.unmarshalIntKV(tt));
								}
							}
						}
						break;
					}

					case 2:
					{
						infos.Clear();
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
								infos.Capacity = (size < 65536) ? size : 65536;
								for (; size > 0; --size)
								{
									infos.Add(s.unmarshalBeanKV(GuildWarTerritoryShowInfo.create(), tt));
								}
							}
						}
						break;
					}

					case 3:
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
						// Unknown field ids are skipped by their wire type, so the fields after
						// them are still read.
						s.unmarshalSkipVar(tt);
						break;
					}
				}
			}
		}
	}
}
