/*
 * Carries a rid, a nested CSRid rival and a roundId, plus pIndex, as fields 1, 2, 3 and 62 of an
 * OctetsStream. marshal writes each one only when it holds something and ends with a zero byte.
 * unmarshal fills the fields from tags until that byte, skipping unknown fields.
 */
namespace LanraRel.Bean
{
	public class CSKSupportRival : IBean
	{
		public CSKSupportRival(long rid, LanraRel.Bean.CSRid rival, int roundId)
		{
			this.rid = rid;
			// The given CSRid reference is stored as is, not copied, so the caller and this object
			// share it.
			this.rival = rival;
			this.roundId = roundId;
		}
		
		public CSKSupportRival()
		{
			rival = LanraRel.Bean.CSRid.create();
		}
		
		public void reset()
		{
			rid = 0L;
			rival.reset();
			roundId = 0;
		}
		
		public void assign(ref LanraRel.Bean.CSKSupportRival b)
		{
			rid = b.rid;
			// Copies b's rival into this object's existing CSRid.
			rival.assign(ref b.rival);
			roundId = b.roundId;
		}
		
		public const int BEAN_TYPE = 3403; // 0xd4b
		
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
			rival = LanraRel.Bean.CSRid.create();
		}
		
		public static LanraRel.Bean.CSKSupportRival create()
		{
			LanraRel.Bean.CSKSupportRival o = new LanraRel.Bean.CSKSupportRival();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (rid != 0L)
			{
				s.marshal1(4).marshal(rid);
			}
			
			// Tag 10 is field 2, kind 2. If the rival adds under 3 bytes including that tag, it
			// had no content, and the stream is cut back to pos.
			int pos = s.size();
			rival.marshal(s.marshal1(10));
			if (s.size() - pos < 3)
			{
				s.resize(pos);
			}
			
			if (roundId != 0)
			{
				// 12 is 0x0C: field 3, kind 0, read back by case 3.
				s.marshal1(12).marshal(roundId);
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
						rid = s.unmarshalLong(t);
						break;
					}
					
					case 2:
					{
						// Decodes into the CSRid created by init.
						s.unmarshalBean(rival, t);
						break;
					}
					
					case 3:
					{
						roundId = s.unmarshalInt(t);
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
		public LanraRel.Bean.CSRid rival;
		public int roundId;
	}
}
