/*
 * Holds a list of god stone ids and a list of ClientGodStone records as one tagged message of type
 * 826. Each list is written only when non-empty, as a two-byte header, a count and then the
 * elements. pIndex follows as field 62, and a zero byte ends the message. unmarshal first swaps in
 * new lists through init, then fills them as it meets fields 1 and 2.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GodStoneSyncInfo : IBean
	{
		public const int BEAN_TYPE = 826;
		public int pIndex;
		public List<int>godStoneIds;
		public List<ClientGodStone>godStoneInfos;
		
		public
		GodStoneSyncInfo(ICollection<int>godStoneIds,ICollection<ClientGodStone>godStoneInfos)
		{
			// The given collections are copied into new lists, so later changes to the caller's
			// collections do not reach this bean. A null collection becomes an empty list.
			this.godStoneIds = new List<int>();
			if (godStoneIds != null)
			{
				this.godStoneIds.AddRange(godStoneIds);
			}
			this.godStoneInfos = new List<ClientGodStone>();
			if (godStoneInfos != null)
			{
				this.godStoneInfos.AddRange(godStoneInfos);
			}
		}
		
		public
		GodStoneSyncInfo()
		{
			this.godStoneIds = new List<int>();
			this.godStoneInfos = new List<ClientGodStone>();
		}
		
		public void reset()
		{
			// reset clears both lists in place and leaves pIndex as it is.
			godStoneIds.Clear();
			godStoneInfos.Clear();
		}
		
		public void assign(ref GodStoneSyncInfo b)
		{
			godStoneIds.Clear();
			if (b.godStoneIds != null)
			{
				godStoneIds.AddRange(b.godStoneIds);
			}
			godStoneInfos.Clear();
			if (b.godStoneInfos != null)
			{
				godStoneInfos.AddRange(b.godStoneInfos);
			}
		}
		
		public int Type()
		{
			return 826;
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
			godStoneIds = new List<int>();
			godStoneInfos = new List<ClientGodStone>();
		}
		
		public static
		GodStoneSyncInfo create()
		{
			GodStoneSyncInfo ret = new GodStoneSyncInfo();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (godStoneIds != null && godStoneIds.Count > 0)
			{
				// 1792 is 0x0700. unmarshal reads 0x07 as field 1 with wire type 3 (a container),
				// and 0x00 as the element type it passes to unmarshalIntKV.
				os.marshal2(1792).marshalUInt(godStoneIds.Count);
				for (int i = 0; i < godStoneIds.Count; ++i)
				{
					os.marshal(godStoneIds[i]);
				}
			}
			if (godStoneInfos != null && godStoneInfos.Count > 0)
			{
				// 2818 is 0x0B02. Tag 0x0B is field 2 with wire type 3, and element type 2 goes to
				// unmarshalBeanKV.
				os.marshal2(2818).marshalUInt(godStoneInfos.Count);
				for (int i = 0; i < godStoneInfos.Count; ++i)
				{
					os.marshal(godStoneInfos[i]);
				}
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init replaces both lists with new ones rather than clearing them, so lists taken
			// from this object before unmarshal keep their contents.
			init();
			
			for (;;)
			{
				int iv = os.unmarshalUInt1();
				int type = iv & 3;
				
				switch (iv >> 2)
				{
					case 0:
						// eof
						return os;
					
					case 1:
						// List<int> godStoneIds
						godStoneIds.Clear();
						if (type == 3)
						{
							type = os.unmarshalUInt1();
							// A sub-type byte with any bit set above the low three is not read as
							// a list here. The whole value is skipped and the list stays empty.
							if (type >> 3 != 0)
							{
								os.unmarshalSkipVarSub(type);
								break;
							}
							type &= 7;
							int siz1 = os.unmarshalUInt();
							// Capacity is capped at 0x10000, so a large count from the stream does
							// not reserve a huge block up front. For example, a count of 200000
							// starts at 65536 slots and the list grows as items are added.
							godStoneIds.Capacity = siz1 < 0x10000 ? siz1 : 0x10000;
							for (; siz1 > 0; --siz1)
							{
								godStoneIds.Add(os.unmarshalIntKV(type));
							}
						}
						else
						{
							os.unmarshalSkipVar(type);
						}
						break;
					case 2:
						// List<ClientGodStone> godStoneInfos
						godStoneInfos.Clear();
						if (type == 3)
						{
							type = os.unmarshalUInt1();
							if (type >> 3 != 0)
							{
								os.unmarshalSkipVarSub(type);
								break;
							}
							type &= 7;
							int siz2 = os.unmarshalUInt();
							godStoneInfos.Capacity = siz2 < 0x10000 ? siz2 : 0x10000;
							for (; siz2 > 0; --siz2)
							{
								godStoneInfos.Add(os.unmarshalBeanKV(ClientGodStone.create(), type));
							}
						}
						else
						{
							// Any wire type other than 3 cannot hold a list, so the value is
							// skipped and the list stays empty.
							os.unmarshalSkipVar(type);
						}
						break;
					case 62:
						pIndex = os.unmarshalInt(type);
						break;
					
					default:
						os.unmarshalSkipVar(type);
						break;
				}
			}
		}
		
		
	}
}
