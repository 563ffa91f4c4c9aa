/*
 * Carries three lists (CSRid entries, CSFight entries and plain ints) plus pIndex, and moves them
 * to and from an OctetsStream as tagged fields closed by a zero byte. marshal writes a list only
 * when it is non-empty, and pIndex only when it is non-zero. unmarshal first calls init so every
 * list starts fresh, then reads tags until field 0, dispatching on the field number and skipping
 * numbers it does not handle. CSKRound carries lists of this bean inside its own stream.
 */
namespace LanraRel.Bean
{
	public class CSKGroup : IBean
	{
		/// <summary>
		/// Copies the elements of each argument into a list this object owns, so later edits to the
		/// caller's collections do not show here; a null argument leaves that list empty.
		/// </summary>
		public CSKGroup(System.Collections.Generic.ICollection<LanraRel.Bean.CSRid> roles, System.Collections.Generic.ICollection<LanraRel.Bean.CSFight> fights, System.Collections.Generic.ICollection<int> order)
		{
			this.roles = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			if (roles != null)
			{
				this.roles.AddRange(roles);
			}
			
			this.fights = new System.Collections.Generic.List<LanraRel.Bean.CSFight>();
			if (fights != null)
			{
				this.fights.AddRange(fights);
			}
			
			this.order = new System.Collections.Generic.List<int>();
			if (order != null)
			{
				this.order.AddRange(order);
			}
			
		}
		
		public CSKGroup()
		{
			roles = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			fights = new System.Collections.Generic.List<LanraRel.Bean.CSFight>();
			order = new System.Collections.Generic.List<int>();
		}
		
		/// <summary>
		/// Empties the existing lists in place, whereas init swaps in new list objects.
		/// </summary>
		public void reset()
		{
			roles.Clear();
			fights.Clear();
			order.Clear();
		}
		
		/// <summary>
		/// Refills each list from b. AddRange copies elements as they are, so roles ends up holding
		/// the same CSRid instances as b.roles.
		/// </summary>
		public void assign(ref LanraRel.Bean.CSKGroup b)
		{
			roles.Clear();
			if (b.roles != null)
			{
				roles.AddRange(b.roles);
			}
			
			fights.Clear();
			if (b.fights != null)
			{
				fights.AddRange(b.fights);
			}
			
			order.Clear();
			if (b.order != null)
			{
				order.AddRange(b.order);
			}
			
		}
		
		public const int BEAN_TYPE = 2147296289;
		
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
			roles = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			fights = new System.Collections.Generic.List<LanraRel.Bean.CSFight>();
			order = new System.Collections.Generic.List<int>();
		}
		
		public static LanraRel.Bean.CSKGroup create()
		{
			LanraRel.Bean.CSKGroup o = new LanraRel.Bean.CSKGroup();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (roles != null && roles.Count > 0)
			{
				// 1794 is 0x0702. The first byte, 0x07, is what unmarshal reads as field 1 (0x07
				// >> 2) of kind 3 (0x07 & 3). The low three bits of the second byte, 0x02, give
				// element kind 2. The count comes next, then each element.
				s.marshal2(1794).marshalUInt(roles.Count);
				for (int a = 0; a < roles.Count; a++)
				{
					s.marshal(roles[a]);
				}
				
			}
			
			if (fights != null && fights.Count > 0)
			{
				// 2818 (0x0B02) is field 2, a list with element kind 2.
				s.marshal2(2818).marshalUInt(fights.Count);
				for (int a = 0; a < fights.Count; a++)
				{
					s.marshal(fights[a]);
				}
				
			}
			
			if (order != null && order.Count > 0)
			{
				// 3840 (0x0F00) is field 3 with element kind 0, which the reader hands to
				// unmarshalIntKV.
				s.marshal2(3840).marshalUInt(order.Count);
				for (int a = 0; a < order.Count; a++)
				{
					s.marshal(order[a]);
				}
				
			}
			
			if (pIndex != 0)
			{
				// 248 is 0xF8, and 0xF8 >> 2 is 62, the case unmarshal uses for pIndex.
				s.marshal1(248).marshal(pIndex);
			}
			
			// The zero byte is field 0, which makes unmarshal return.
			return s.marshal1(0);
		}
		
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream s)
		{
			// Because the lists are replaced here, fields absent from the stream decode as empty
			// lists, and lists handed out earlier keep their old contents.
			init();
			while (true)
			{
				int kt = s.unmarshalUInt1();
				// Each tag byte holds the field number in its upper six bits and a value kind in
				// its low two; for example, 0x0B gives field 2, kind 3.
				int t = kt & 0x3;
				switch (kt >> 2)
				{
					case 0:
					{
						return s;
					}
					
					case 1:
					{
						// Clearing first makes a repeated field 1 replace earlier items instead of
						// appending to them.
						roles.Clear();
						if (t != 3)
						{
							s.unmarshalSkipVar(t);
						}
						else
						{
							t = s.unmarshalUInt1();
							if ((t >> 3) != 0)
							{
								s.unmarshalSkipVarSub(t);
							}
							else
							{
								t &= 7;
								int count = s.unmarshalUInt();
								// The cap keeps a large declared count from reserving memory up
								// front. The loop still reads every one of the count items, and
								// the list grows past 65536 if it must.
								roles.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									roles.Add(s.unmarshalBeanKV(LanraRel.Bean.CSRid.create(), t));
								}
								
							}
						}
						
						break;
					}
					
					case 2:
					{
						fights.Clear();
						if (t != 3)
						{
							s.unmarshalSkipVar(t);
						}
						else
						{
							t = s.unmarshalUInt1();
							if ((t >> 3) != 0)
							{
								s.unmarshalSkipVarSub(t);
							}
							else
							{
								t &= 7;
								int count = s.unmarshalUInt();
								fights.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									fights.Add(s.unmarshalBeanKV(LanraRel.Bean.CSFight.create(), t));
								}
								
							}
						}
						
						break;
					}
					
					case 3:
					{
						order.Clear();
						if (t != 3)
						{
							s.unmarshalSkipVar(t);
						}
						else
						{
							t = s.unmarshalUInt1();
							if ((t >> 3) != 0)
							{
								s.unmarshalSkipVarSub(t);
							}
							else
							{
								t &= 7;
								int count = s.unmarshalUInt();
								order.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									order.Add(s.unmarshalIntKV(t));
								}
								
							}
						}
						
						break;
					}
					
					case 62:
					{
						pIndex = s.unmarshalInt(t);
						break;
					}
					
					default:
					{
						// Unknown field numbers are stepped over using only their kind bits, so
						// extra fields do not stop decoding.
						s.unmarshalSkipVar(t);
						break;
					}
					
				}
			}
		}
		
		public int pIndex;
		public System.Collections.Generic.List<LanraRel.Bean.CSRid> roles;
		public System.Collections.Generic.List<LanraRel.Bean.CSFight> fights;
		public System.Collections.Generic.List<int> order;
	}
}
