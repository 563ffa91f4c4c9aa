/*
 * Holds five lists plus pIndex and serializes them as numbered fields 1 to 5 in an OctetsStream.
 * Two of the lists hold CSRid values (roles and order) and three hold ints (supporterNums,
 * attackNums, scores). Each list goes out as one tag pair, a count and its elements, or not at all
 * when it is empty. unmarshal rebuilds all five lists through init, then reads tags until the zero
 * terminator. CSKRoundInfo reads and writes lists of this bean.
 */
namespace LanraRel.Bean
{
	public class CSKGroupInfo : IBean
	{
		/// <summary>
		/// Each argument's elements are copied into a new list owned by this object; a null
		/// argument gives an empty list.
		/// </summary>
		public CSKGroupInfo(System.Collections.Generic.ICollection<LanraRel.Bean.CSRid> roles, System.Collections.Generic.ICollection<int> supporterNums, System.Collections.Generic.ICollection<LanraRel.Bean.CSRid> order, System.Collections.Generic.ICollection<int> attackNums, System.Collections.Generic.ICollection<int> scores)
		{
			this.roles = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			if (roles != null)
			{
				this.roles.AddRange(roles);
			}
			
			this.supporterNums = new System.Collections.Generic.List<int>();
			if (supporterNums != null)
			{
				this.supporterNums.AddRange(supporterNums);
			}
			
			this.order = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			if (order != null)
			{
				this.order.AddRange(order);
			}
			
			this.attackNums = new System.Collections.Generic.List<int>();
			if (attackNums != null)
			{
				this.attackNums.AddRange(attackNums);
			}
			
			this.scores = new System.Collections.Generic.List<int>();
			if (scores != null)
			{
				this.scores.AddRange(scores);
			}
			
		}
		
		public CSKGroupInfo()
		{
			roles = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			supporterNums = new System.Collections.Generic.List<int>();
			order = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			attackNums = new System.Collections.Generic.List<int>();
			scores = new System.Collections.Generic.List<int>();
		}
		
		/// <summary>
		/// Clears the five lists but keeps the same list objects, unlike init, which allocates new
		/// ones.
		/// </summary>
		public void reset()
		{
			roles.Clear();
			supporterNums.Clear();
			order.Clear();
			attackNums.Clear();
			scores.Clear();
		}
		
		/// <summary>
		/// Refills every list from b. The CSRid elements in roles and order become the same
		/// instances in both objects, since AddRange copies references.
		/// </summary>
		public void assign(ref LanraRel.Bean.CSKGroupInfo b)
		{
			roles.Clear();
			if (b.roles != null)
			{
				roles.AddRange(b.roles);
			}
			
			supporterNums.Clear();
			if (b.supporterNums != null)
			{
				supporterNums.AddRange(b.supporterNums);
			}
			
			order.Clear();
			if (b.order != null)
			{
				order.AddRange(b.order);
			}
			
			attackNums.Clear();
			if (b.attackNums != null)
			{
				attackNums.AddRange(b.attackNums);
			}
			
			scores.Clear();
			if (b.scores != null)
			{
				scores.AddRange(b.scores);
			}
			
		}
		
		public const int BEAN_TYPE = 3402; // 0xd4a
		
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
			supporterNums = new System.Collections.Generic.List<int>();
			order = new System.Collections.Generic.List<LanraRel.Bean.CSRid>();
			attackNums = new System.Collections.Generic.List<int>();
			scores = new System.Collections.Generic.List<int>();
		}
		
		public static LanraRel.Bean.CSKGroupInfo create()
		{
			LanraRel.Bean.CSKGroupInfo o = new LanraRel.Bean.CSKGroupInfo();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (roles != null && roles.Count > 0)
			{
				// Tag pair 1794 (0x0702): 0x07 >> 2 is field 1, and 0x07 & 3 is kind 3 for a list.
				// The low three bits of 0x02 give element kind 2.
				s.marshal2(1794).marshalUInt(roles.Count);
				for (int a = 0; a < roles.Count; a++)
				{
					s.marshal(roles[a]);
				}
				
			}
			
			if (supporterNums != null && supporterNums.Count > 0)
			{
				// 2816 (0x0B00) marks field 2 as a list whose elements are kind 0; unmarshal reads
				// them back through unmarshalIntKV.
				s.marshal2(2816).marshalUInt(supporterNums.Count);
				for (int a = 0; a < supporterNums.Count; a++)
				{
					s.marshal(supporterNums[a]);
				}
				
			}
			
			if (order != null && order.Count > 0)
			{
				// 3842 (0x0F02) is field 3, again with element kind 2 for CSRid items.
				s.marshal2(3842).marshalUInt(order.Count);
				for (int a = 0; a < order.Count; a++)
				{
					s.marshal(order[a]);
				}
				
			}
			
			if (attackNums != null && attackNums.Count > 0)
			{
				// 4864 is 0x1300, and 0x13 >> 2 gives field 4.
				s.marshal2(4864).marshalUInt(attackNums.Count);
				for (int a = 0; a < attackNums.Count; a++)
				{
					s.marshal(attackNums[a]);
				}
				
			}
			
			if (scores != null && scores.Count > 0)
			{
				// 5888 is 0x1700, and 0x17 >> 2 gives field 5.
				s.marshal2(5888).marshalUInt(scores.Count);
				for (int a = 0; a < scores.Count; a++)
				{
					s.marshal(scores[a]);
				}
				
			}
			
			if (pIndex != 0)
			{
				// 248 (0xF8) lands on field 62, the pIndex case below.
				s.marshal1(248).marshal(pIndex);
			}
			
			// A lone zero byte is field 0 and tells unmarshal to stop.
			return s.marshal1(0);
		}
		
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream s)
		{
			// Fresh lists from init make any list field missing from the stream decode as empty.
			init();
			while (true)
			{
				// The upper six bits choose the case; the lower two give the kind handed to the
				// readers and skippers.
				int kt = s.unmarshalUInt1();
				int t = kt & 0x3;
				switch (kt >> 2)
				{
					case 0:
					{
						return s;
					}
					
					case 1:
					{
						// A repeated field 1 replaces earlier roles instead of adding to them.
						roles.Clear();
						// Only kind 3 carries a list. Any other kind is skipped, and roles stays
						// empty.
						if (t != 3)
						{
							s.unmarshalSkipVar(t);
						}
						else
						{
							t = s.unmarshalUInt1();
							// A sub-byte with bits set above the lowest three is not read as a
							// plain element list, so the whole value is skipped.
							if ((t >> 3) != 0)
							{
								s.unmarshalSkipVarSub(t);
							}
							else
							{
								t &= 7;
								int count = s.unmarshalUInt();
								// For example, a declared count of 100000 reserves only 65536
								// slots, yet the loop below still reads all 100000 items.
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
						supporterNums.Clear();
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
								supporterNums.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									supporterNums.Add(s.unmarshalIntKV(t));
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
									// Each order entry is read into a newly created CSRid, the
									// same way as roles.
									order.Add(s.unmarshalBeanKV(LanraRel.Bean.CSRid.create(), t));
								}
								
							}
						}
						
						break;
					}
					
					case 4:
					{
						attackNums.Clear();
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
								attackNums.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									attackNums.Add(s.unmarshalIntKV(t));
								}
								
							}
						}
						
						break;
					}
					
					case 5:
					{
						scores.Clear();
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
								scores.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									scores.Add(s.unmarshalIntKV(t));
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
					
					// Unknown field numbers are skipped using only their kind bits.
					default:
					{
						s.unmarshalSkipVar(t);
						break;
					}
					
				}
			}
		}
		
		/// <summary>
		/// Written as field 62, and only when non-zero.
		/// </summary>
		public int pIndex;
		public System.Collections.Generic.List<LanraRel.Bean.CSRid> roles;
		public System.Collections.Generic.List<int> supporterNums;
		public System.Collections.Generic.List<LanraRel.Bean.CSRid> order;
		public System.Collections.Generic.List<int> attackNums;
		public System.Collections.Generic.List<int> scores;
	}
}
