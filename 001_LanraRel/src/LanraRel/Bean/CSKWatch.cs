/*
 * Carries a rid, a roundId and a groupId, plus pIndex, with no nested beans or lists. marshal
 * writes each non-zero value under tags 4, 8, 12 and 248, which unmarshal splits into fields 1, 2,
 * 3 and 62, and ends with a zero byte. unmarshal loops over tags until that byte and skips any
 * field number it does not handle.
 */
namespace LanraRel.Bean
{
	public class CSKWatch : IBean
	{
		public CSKWatch(long rid, int roundId, int groupId)
		{
			this.rid = rid;
			this.roundId = roundId;
			this.groupId = groupId;
		}
		
		public CSKWatch()
		{
		}
		
		public void reset()
		{
			rid = 0L;
			roundId = 0;
			groupId = 0;
		}
		
		public void assign(ref LanraRel.Bean.CSKWatch b)
		{
			rid = b.rid;
			roundId = b.roundId;
			groupId = b.groupId;
		}
		
		public const int BEAN_TYPE = 3406; // 0xd4e
		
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
		}
		
		public static LanraRel.Bean.CSKWatch create()
		{
			LanraRel.Bean.CSKWatch o = new LanraRel.Bean.CSKWatch();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (rid != 0L)
			{
				s.marshal1(4).marshal(rid);
			}
			
			if (roundId != 0)
			{
				// 8 is 0x08: field 2 of kind 0.
				s.marshal1(8).marshal(roundId);
			}
			
			if (groupId != 0)
			{
				s.marshal1(12).marshal(groupId);
			}
			
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			
			return s.marshal1(0);
		}
		
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream s)
		{
			// init is empty, so only fields present in the stream are assigned.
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
						// rid is read as a long, using the kind from the tag's low two bits.
						rid = s.unmarshalLong(t);
						break;
					}
					
					case 2:
					{
						roundId = s.unmarshalInt(t);
						break;
					}
					
					case 3:
					{
						groupId = s.unmarshalInt(t);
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
		public long rid;
		public int roundId;
		public int groupId;
	}
}
