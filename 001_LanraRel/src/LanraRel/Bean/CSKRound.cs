/*
 * Collects a round as three lists plus pIndex and serializes them in an OctetsStream. The lists
 * are CSKGroup beans, long rids and CSRivalInfo beans. marshal emits each list only when it is
 * non-empty, under tag pairs for fields 1, 2 and 3, then pIndex and a closing zero byte. unmarshal
 * resets the lists through init and decodes tags until that zero byte, building each list element
 * from a freshly created bean or a long.
 */
namespace LanraRel.Bean
{
	public class CSKRound : IBean
	{
		/// <summary>
		/// Copies each argument's elements into a new list; a null argument leaves that list empty.
		/// </summary>
		public CSKRound(System.Collections.Generic.ICollection<LanraRel.Bean.CSKGroup> groups, System.Collections.Generic.ICollection<long> supportingRids, System.Collections.Generic.ICollection<LanraRel.Bean.CSRivalInfo> supportedRivals)
		{
			this.groups = new System.Collections.Generic.List<LanraRel.Bean.CSKGroup>();
			if (groups != null)
			{
				this.groups.AddRange(groups);
			}
			
			this.supportingRids = new System.Collections.Generic.List<long>();
			if (supportingRids != null)
			{
				this.supportingRids.AddRange(supportingRids);
			}
			
			this.supportedRivals = new System.Collections.Generic.List<LanraRel.Bean.CSRivalInfo>();
			if (supportedRivals != null)
			{
				this.supportedRivals.AddRange(supportedRivals);
			}
			
		}
		
		public CSKRound()
		{
			groups = new System.Collections.Generic.List<LanraRel.Bean.CSKGroup>();
			supportingRids = new System.Collections.Generic.List<long>();
			supportedRivals = new System.Collections.Generic.List<LanraRel.Bean.CSRivalInfo>();
		}
		
		/// <summary>
		/// Clears the lists in place; init instead replaces them with new lists.
		/// </summary>
		public void reset()
		{
			groups.Clear();
			supportingRids.Clear();
			supportedRivals.Clear();
		}
		
		/// <summary>
		/// Copies b's list contents into this object's own lists without cloning the elements.
		/// </summary>
		public void assign(ref LanraRel.Bean.CSKRound b)
		{
			groups.Clear();
			if (b.groups != null)
			{
				groups.AddRange(b.groups);
			}
			
			supportingRids.Clear();
			if (b.supportingRids != null)
			{
				supportingRids.AddRange(b.supportingRids);
			}
			
			supportedRivals.Clear();
			if (b.supportedRivals != null)
			{
				supportedRivals.AddRange(b.supportedRivals);
			}
			
		}
		
		public const int BEAN_TYPE = 2147296288;
		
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
			groups = new System.Collections.Generic.List<LanraRel.Bean.CSKGroup>();
			supportingRids = new System.Collections.Generic.List<long>();
			supportedRivals = new System.Collections.Generic.List<LanraRel.Bean.CSRivalInfo>();
		}
		
		public static LanraRel.Bean.CSKRound create()
		{
			LanraRel.Bean.CSKRound o = new LanraRel.Bean.CSKRound();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (groups != null && groups.Count > 0)
			{
				// 1794 (0x0702) means field 1, list kind 3, element kind 2; the count and then
				// each CSKGroup follow.
				s.marshal2(1794).marshalUInt(groups.Count);
				for (int a = 0; a < groups.Count; a++)
				{
					s.marshal(groups[a]);
				}
				
			}
			
			if (supportingRids != null && supportingRids.Count > 0)
			{
				// 2816 (0x0B00) sets element kind 0 for the rids, which unmarshal passes to
				// unmarshalLongKV.
				s.marshal2(2816).marshalUInt(supportingRids.Count);
				for (int a = 0; a < supportingRids.Count; a++)
				{
					s.marshal(supportingRids[a]);
				}
				
			}
			
			if (supportedRivals != null && supportedRivals.Count > 0)
			{
				// 3842 (0x0F02) is field 3 with element kind 2.
				s.marshal2(3842).marshalUInt(supportedRivals.Count);
				for (int a = 0; a < supportedRivals.Count; a++)
				{
					s.marshal(supportedRivals[a]);
				}
				
			}
			
			if (pIndex != 0)
			{
				// 0xF8 >> 2 is 62, the pIndex case.
				s.marshal1(248).marshal(pIndex);
			}
			
			return s.marshal1(0);
		}
		
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream s)
		{
			// New lists from init mean list fields absent from the stream decode as empty.
			init();
			while (true)
			{
				int kt = s.unmarshalUInt1();
				// t keeps the tag's low two bits as the value kind; kt >> 2 picks the field.
				int t = kt & 0x3;
				switch (kt >> 2)
				{
					case 0:
					{
						return s;
					}
					
					case 1:
					{
						// Clearing makes a repeated field 1 replace earlier groups.
						groups.Clear();
						if (t != 3)
						{
							s.unmarshalSkipVar(t);
						}
						else
						{
							t = s.unmarshalUInt1();
							// A sub-byte with any bit above the low three set is skipped whole,
							// not read as elements.
							if ((t >> 3) != 0)
							{
								s.unmarshalSkipVarSub(t);
							}
							else
							{
								t &= 7;
								int count = s.unmarshalUInt();
								// Capacity is capped at 65536, but all count elements are still
								// read.
								groups.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									groups.Add(s.unmarshalBeanKV(LanraRel.Bean.CSKGroup.create(), t));
								}
								
							}
						}
						
						break;
					}
					
					case 2:
					{
						supportingRids.Clear();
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
								supportingRids.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									// Each rid is read with the element kind taken from the
									// sub-byte's low three bits.
									supportingRids.Add(s.unmarshalLongKV(t));
								}
								
							}
						}
						
						break;
					}
					
					case 3:
					{
						supportedRivals.Clear();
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
								supportedRivals.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									supportedRivals.Add(s.unmarshalBeanKV(LanraRel.Bean.CSRivalInfo.create(), t));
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
						// Field numbers without a case are skipped by kind so decoding can
						// continue.
						s.unmarshalSkipVar(t);
						break;
					}
					
				}
			}
		}
		
		public int pIndex;
		public System.Collections.Generic.List<LanraRel.Bean.CSKGroup> groups;
		public System.Collections.Generic.List<long> supportingRids;
		public System.Collections.Generic.List<LanraRel.Bean.CSRivalInfo> supportedRivals;
	}
}
