/*
 * Reply holding only a ret code besides pIndex. marshal writes ret as field 1 (tag 4) when it is
 * non-zero, pIndex as field 62, and then the 0 end byte. unmarshal reads them back by field
 * number.
 */
namespace LanraRel.Bean
{
	public class ArenaBuyTimesRe : IBean
	{
		public const int BEAN_TYPE = 407;
		
		public int ret;
		
		public int pIndex;
		
		public ArenaBuyTimesRe(int ret)
		{
			this.ret = ret;
		}
		
		public ArenaBuyTimesRe()
		{
		}
		
		public void reset()
		{
			this.ret = 0;
		}
		public void assign(ref ArenaBuyTimesRe b)
		{
			this.ret = b.ret;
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
		
		public static ArenaBuyTimesRe create()
		{
			ArenaBuyTimesRe b = new ArenaBuyTimesRe();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		// A ret of 0 is not written. The receiving instance therefore keeps whatever ret it held
		// before, which is 0 for a fresh instance.
		if (this.ret != 0)
		s.marshal1(4).marshal(this.ret);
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
				case 1:
					this.ret = s.unmarshalInt(iTag & 3);
					break;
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
