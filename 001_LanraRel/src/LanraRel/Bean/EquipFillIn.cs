/*
 * Holds pos, isEquiped and an int list gems as message type 133; the constructors and init always
 * leave gems non-null. marshal sends pos (0x4), isEquiped (0x8), gems as id 3 with a two-byte
 * header and a count, then pIndex and a zero terminator. unmarshal rebuilds gems from scratch each
 * time id 3 appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class EquipFillIn : IBean
	{
		public const int BEAN_TYPE = 133;
		public int pIndex = 0;
		public int pos;
		public int isEquiped;
		public List<int> gems;

		/// <summary>
		/// gems is copied into a new list, so later changes to the caller's collection do not reach
		/// this object; null gives an empty list.
		/// </summary>
		public EquipFillIn(int pos, int isEquiped, ICollection<int> gems)
		{
			this.pos = pos;
			this.isEquiped = isEquiped;
			this.gems = new List<int>();
			if (null != gems)
			{
				this.gems.AddRange(gems);
			}
		}

		public EquipFillIn()
		{
			gems = new List<int>();
		}
		
		public void reset()
		{
			pos = 0;
			isEquiped = 0;
			gems.Clear();
		}

		public void assign(ref EquipFillIn b)
		{
			pos = b.pos;
			isEquiped = b.isEquiped;
			gems.Clear();
			if (null != b.gems)
			{
				gems.AddRange(b.gems);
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
			return this.pIndex;
		}
		
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		
		public int maxSize()
		{
			return 1<<8;
		}

		/// <summary>
		/// Replaces gems with a new list instead of clearing it.
		/// </summary>
		public void init()
		{
			gems = new List<int>();
		}
		
		public static EquipFillIn create()
		{
			EquipFillIn output = new EquipFillIn();
			return output;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != pos) 
			{
				s.marshal1(0x4).marshal(pos);
			}
			if (0 != isEquiped) 
			{
				s.marshal1(0x8).marshal(isEquiped);
			}
			if (null != gems && gems.Count > 0) 
			{
				// 0xf00 is byte 0x0f (id 3, kind 3), then element kind 0 for ints; for example,
				// gems {5, 7} writes that header, a count of 2, then 5 and 7.
				s.marshal2(0xf00).marshalUInt(gems.Count);
				for (int i = 0; i < gems.Count; ++i)
				{
					s.marshal(gems[i]);
				}
			}
			if (0 != pIndex) 
			{
				s.marshal1(0xf8).marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int head1 = s.unmarshalUInt1();
				int name = head1 & 0x3;
				switch (head1>>2)
				{
					case 0x0: 
						return s;
					case 0x1:
						pos = s.unmarshalInt(name);
						break;
					case 0x2:
						isEquiped = s.unmarshalInt(name);
						break;
					case 0x3:
						gems.Clear();
						if (0x3 != name)
						{
							s.unmarshalSkipVar(name);
						}
						else
						{
							// A second header byte above 7 is a layout not read here and is
							// skipped whole; otherwise its low three bits are the element kind for
							// unmarshalIntKV.
							name = s.unmarshalUInt1();
							if (0 != (name>>3))
							{
								s.unmarshalSkipVarSub(name);
							}
							else
							{
								name &= 0x7;
								int count = s.unmarshalUInt();
								// Capacity is capped at 65536 whatever count claims, but the loop
								// still reads count ints.
								gems.Capacity = count < 0x10000 ? count : 0x10000;
								for (; count > 0; --count)
								{
									gems.Add(s.unmarshalIntKV(name));
								}
							}
						}
						break;
					case 0x3e:
						pIndex = s.unmarshalInt(name);
						break;
					default:
						s.unmarshalSkipVar(name);
						break;
				}
			}
		}
	}
}
