/*
 * Carries an int ret, a nested CSRid rival, a roundId and a num, plus pIndex, and moves them
 * through an OctetsStream as fields 1 to 4 and 62. The layout matches CSKSupportRival except that
 * field 1 is an int here and field 4, num, is added. Zero scalars and empty rivals are left out,
 * and unmarshal reads tags until the zero byte.
 */
namespace LanraRel.Bean
{
	public class CSKSupportRivalRe : IBean
	{
		public CSKSupportRivalRe(int ret, LanraRel.Bean.CSRid rival, int roundId, int num)
		{
			this.ret = ret;
			// Stores the caller's CSRid reference directly.
			this.rival = rival;
			this.roundId = roundId;
			this.num = num;
		}
		
		public CSKSupportRivalRe()
		{
			rival = LanraRel.Bean.CSRid.create();
		}
		
		public void reset()
		{
			ret = 0;
			rival.reset();
			roundId = 0;
			num = 0;
		}
		
		public void assign(ref LanraRel.Bean.CSKSupportRivalRe b)
		{
			ret = b.ret;
			// Copies b's rival into this object's own CSRid instead of taking b's reference.
			rival.assign(ref b.rival);
			roundId = b.roundId;
			num = b.num;
		}
		
		public const int BEAN_TYPE = 3404; // 0xd4c
		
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
		
		public static LanraRel.Bean.CSKSupportRivalRe create()
		{
			LanraRel.Bean.CSKSupportRivalRe o = new LanraRel.Bean.CSKSupportRivalRe();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			
			// A rival that adds fewer than 3 bytes, counting the one-byte tag 10, carried nothing
			// and is removed by resizing back to pos.
			int pos = s.size();
			rival.marshal(s.marshal1(10));
			if (s.size() - pos < 3)
			{
				s.resize(pos);
			}
			
			if (roundId != 0)
			{
				s.marshal1(12).marshal(roundId);
			}
			
			if (num != 0)
			{
				// 16 is 0x10: field 4, kind 0, matching case 4 below.
				s.marshal1(16).marshal(num);
			}
			
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			
			return s.marshal1(0);
		}
		
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream s)
		{
			// init replaces rival with a new CSRid, which case 2 then fills; the int fields are
			// only assigned when their tags appear.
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
						ret = s.unmarshalInt(t);
						break;
					}
					
					case 2:
					{
						s.unmarshalBean(rival, t);
						break;
					}
					
					case 3:
					{
						roundId = s.unmarshalInt(t);
						break;
					}
					
					case 4:
					{
						num = s.unmarshalInt(t);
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
		public int ret;
		public LanraRel.Bean.CSRid rival;
		public int roundId;
		public int num;
	}
}
