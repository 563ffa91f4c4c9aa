/*
 * Pairs a list of CSKGroupInfo entries with one CSRid, supportRival, and serializes both plus
 * pIndex into an OctetsStream. Groups go out as field 1 only when non-empty. supportRival is
 * written as nested field 2 and then dropped again if it carried nothing. unmarshal calls init to
 * get an empty list and a fresh CSRid, then fills them from tags until the zero byte.
 */
namespace LanraRel.Bean
{
	public class CSKRoundInfo : IBean
	{
		public CSKRoundInfo(System.Collections.Generic.ICollection<LanraRel.Bean.CSKGroupInfo> groups, LanraRel.Bean.CSRid supportRival)
		{
			this.groups = new System.Collections.Generic.List<LanraRel.Bean.CSKGroupInfo>();
			if (groups != null)
			{
				this.groups.AddRange(groups);
			}
			
			// A null rival is replaced by a fresh CSRid, so supportRival is non-null after either
			// constructor.
			this.supportRival = supportRival ?? LanraRel.Bean.CSRid.create();
		}
		
		public CSKRoundInfo()
		{
			groups = new System.Collections.Generic.List<LanraRel.Bean.CSKGroupInfo>();
			supportRival = LanraRel.Bean.CSRid.create();
		}
		
		public void reset()
		{
			groups.Clear();
			supportRival.reset();
		}
		
		public void assign(ref LanraRel.Bean.CSKRoundInfo b)
		{
			groups.Clear();
			if (b.groups != null)
			{
				groups.AddRange(b.groups);
			}
			
			// Copies into this object's own supportRival through its assign rather than taking b's
			// instance.
			supportRival.assign(ref b.supportRival);
		}
		
		public const int BEAN_TYPE = 3401; // 0xd49
		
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
			groups = new System.Collections.Generic.List<LanraRel.Bean.CSKGroupInfo>();
			supportRival = LanraRel.Bean.CSRid.create();
		}
		
		public static LanraRel.Bean.CSKRoundInfo create()
		{
			LanraRel.Bean.CSKRoundInfo o = new LanraRel.Bean.CSKRoundInfo();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (groups != null && groups.Count > 0)
			{
				// 1794 (0x0702) is field 1 as a list of kind-2 elements, followed by the count.
				s.marshal2(1794).marshalUInt(groups.Count);
				for (int a = 0; a < groups.Count; a++)
				{
					s.marshal(groups[a]);
				}
				
			}
			
			// The rival is written first and measured afterward. Tag 10 (0x0A, field 2, kind 2)
			// takes one byte, so fewer than 3 new bytes means the CSRid added at most one byte of
			// its own, and the field is cut back to pos.
			int pos = s.size();
			supportRival.marshal(s.marshal1(10));
			if (s.size() - pos < 3)
			{
				s.resize(pos);
			}
			
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			
			return s.marshal1(0);
		}
		
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream s)
		{
			init();
			while (true)
			{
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
						groups.Clear();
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
								groups.Capacity = count < 65536 ? count : 65536;
								for (;count > 0; count--)
								{
									groups.Add(s.unmarshalBeanKV(LanraRel.Bean.CSKGroupInfo.create(), t));
								}
								
							}
						}
						
						break;
					}
					
					case 2:
					{
						// Fills the CSRid that init just created, so the decoded rival is a new
						// object.
						s.unmarshalBean(supportRival, t);
						break;
					}
					
					case 62:
					{
						pIndex = s.unmarshalInt(t);
						break;
					}
					
					default:
					{
						s.unmarshalSkipVar(t);
						break;
					}
					
				}
			}
		}
		
		public int pIndex;
		public System.Collections.Generic.List<LanraRel.Bean.CSKGroupInfo> groups;
		public LanraRel.Bean.CSRid supportRival;
	}
}
