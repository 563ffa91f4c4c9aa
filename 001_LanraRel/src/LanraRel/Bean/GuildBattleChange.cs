/*
 * Carries three lists as a message of type 2141: winRids and fightStartTime as longs, and
 * winRnames as strings. Each list is written only when non-empty. It gets a two-byte header, whose
 * first byte is the field tag with wire type 3 and whose second is the element type, then the
 * count and the elements. unmarshal replaces all three lists through init and refills each one as
 * its field appears. Nothing in this code compares the lengths of the three lists.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GuildBattleChange : IBean
	{
		public const int BEAN_TYPE = 2141;
		public int pIndex;
		public List<long>winRids;
		public List<string>winRnames;
		public List<long>fightStartTime;
		
		public
		GuildBattleChange(ICollection<long>winRids,ICollection<string>winRnames,ICollection<long>fightStartTime)
		{
			// Each list is a new copy of its collection; null gives an empty list.
			this.winRids = new List<long>();
			if (winRids != null)
			{
				this.winRids.AddRange(winRids);
			}
			this.winRnames = new List<string>();
			if (winRnames != null)
			{
				this.winRnames.AddRange(winRnames);
			}
			this.fightStartTime = new List<long>();
			if (fightStartTime != null)
			{
				this.fightStartTime.AddRange(fightStartTime);
			}
		}
		
		public
		GuildBattleChange()
		{
			this.winRids = new List<long>();
			this.winRnames = new List<string>();
			this.fightStartTime = new List<long>();
		}
		
		public void reset()
		{
			winRids.Clear();
			winRnames.Clear();
			fightStartTime.Clear();
		}
		
		public void assign(ref GuildBattleChange b)
		{
			winRids.Clear();
			if (b.winRids != null)
			{
				winRids.AddRange(b.winRids);
			}
			winRnames.Clear();
			if (b.winRnames != null)
			{
				winRnames.AddRange(b.winRnames);
			}
			fightStartTime.Clear();
			if (b.fightStartTime != null)
			{
				fightStartTime.AddRange(b.fightStartTime);
			}
		}
		
		public int Type()
		{
			return 2141;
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
			return 1024;
		}
		
		public void init()
		{
			winRids = new List<long>();
			winRnames = new List<string>();
			fightStartTime = new List<long>();
		}
		
		public static
		GuildBattleChange create()
		{
			GuildBattleChange ret = new GuildBattleChange();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (winRids != null && winRids.Count > 0)
			{
				// 1792 (0x0700) means field 1, wire type 3, element type 0. It is read back
				// element by element with unmarshalLongKV.
				os.marshal2(1792).marshalUInt(winRids.Count);
				for (int i = 0; i < winRids.Count; ++i)
				{
					os.marshal(winRids[i]);
				}
			}
			if (winRnames != null && winRnames.Count > 0)
			{
				// 2817 (0x0B01) means field 2, wire type 3, element type 1, read back with
				// unmarshalStringKV.
				os.marshal2(2817).marshalUInt(winRnames.Count);
				for (int i = 0; i < winRnames.Count; ++i)
				{
					os.marshal(winRnames[i]);
				}
			}
			if (fightStartTime != null && fightStartTime.Count > 0)
			{
				// 3840 (0x0F00) means tag 0x0F, field 3 with wire type 3, and element type 0.
				os.marshal2(3840).marshalUInt(fightStartTime.Count);
				for (int i = 0; i < fightStartTime.Count; ++i)
				{
					os.marshal(fightStartTime[i]);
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
			// New lists replace the old ones, so references handed out before decoding keep their
			// contents.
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
						// List<long> winRids
						winRids.Clear();
						if (type == 3)
						{
							// The second header byte holds the element type in its low three bits.
							// If any higher bit is set, the whole value is skipped.
							type = os.unmarshalUInt1();
							if (type >> 3 != 0)
							{
								os.unmarshalSkipVarSub(type);
								break;
							}
							type &= 7;
							int siz1 = os.unmarshalUInt();
							// Reserving at most 65536 slots bounds the up-front allocation a count
							// read off the wire can cause. Larger counts still load, growing the
							// list as items are added.
							winRids.Capacity = siz1 < 0x10000 ? siz1 : 0x10000;
							for (; siz1 > 0; --siz1)
							{
								winRids.Add(os.unmarshalLongKV(type));
							}
						}
						else
						{
							os.unmarshalSkipVar(type);
						}
						break;
					case 2:
						// List<string> winRnames
						winRnames.Clear();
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
							winRnames.Capacity = siz2 < 0x10000 ? siz2 : 0x10000;
							for (; siz2 > 0; --siz2)
							{
								// Each string is read with the element type taken from the header,
								// which is 1 when written by marshal.
								winRnames.Add(os.unmarshalStringKV(type));
							}
						}
						else
						{
							os.unmarshalSkipVar(type);
						}
						break;
					case 3:
						// List<long> fightStartTime
						fightStartTime.Clear();
						if (type == 3)
						{
							type = os.unmarshalUInt1();
							if (type >> 3 != 0)
							{
								os.unmarshalSkipVarSub(type);
								break;
							}
							type &= 7;
							int siz3 = os.unmarshalUInt();
							fightStartTime.Capacity = siz3 < 0x10000 ? siz3 : 0x10000;
							for (; siz3 > 0; --siz3)
							{
								fightStartTime.Add(os.unmarshalLongKV(type));
							}
						}
						else
						{
							// Any wire type other than 3 means no list follows, so the value is
							// skipped and fightStartTime stays empty.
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
