/*
 * Request whose only field is pIndex, written as tag 248 when non-zero and followed by the 0 end
 * byte. Its maxSize is 256, unlike the 1024 of the guild and friend beans. unmarshal reads tags
 * until 0 and skips everything except field 62.
 */
namespace LanraRel.Bean
{
	public class ArenaBuyTimes : IBean
	{
		public const int BEAN_TYPE = 406;
		
		public int pIndex;
		
		public ArenaBuyTimes()
		{
		}
		
		public void reset()
		{
		}
		public void assign(ref ArenaBuyTimes b)
		{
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
			return 256;
		}
		public void init()
		{
		}
		
		public static ArenaBuyTimes create()
		{
			ArenaBuyTimes b = new ArenaBuyTimes();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int iTag = s.unmarshalUInt1();
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 62:
					this.pIndex = s.unmarshalInt(iTag & 3);
					break;
				default:
					s.unmarshalSkipVar(iTag & 3);
					break;
				}
			}
		}
	}
}
