/*
 * Carries a single round number plus pIndex, written as fields 1 and 62 only when non-zero and
 * closed by a zero byte. unmarshal reads tags until that byte and skips fields it does not handle.
 */
namespace LanraRel.Bean
{
	public class CSKRoundEnd : IBean
	{
		public CSKRoundEnd(int roundNum)
		{
			this.roundNum = roundNum;
		}
		
		public CSKRoundEnd()
		{
		}
		
		public void reset()
		{
			roundNum = 0;
		}
		
		public void assign(ref LanraRel.Bean.CSKRoundEnd b)
		{
			roundNum = b.roundNum;
		}
		
		public const int BEAN_TYPE = 3408; // 0xd50
		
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
		
		public static LanraRel.Bean.CSKRoundEnd create()
		{
			LanraRel.Bean.CSKRoundEnd o = new LanraRel.Bean.CSKRoundEnd();
			return o;
		}
		
		public LanraRel.OctetsStream marshal(LanraRel.OctetsStream s)
		{
			if (roundNum != 0)
			{
				// Tag 4 is field 1 (4 >> 2) with kind 0, matching case 1 in unmarshal.
				s.marshal1(4).marshal(roundNum);
			}
			
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			
			return s.marshal1(0);
		}
		
		public LanraRel.OctetsStream unmarshal(LanraRel.OctetsStream s)
		{
			// init is empty here, so only fields whose tags appear in the stream are assigned.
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
						// The tag's kind bits tell unmarshalInt how the value is encoded.
						roundNum = s.unmarshalInt(t);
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
		public int roundNum;
	}
}
