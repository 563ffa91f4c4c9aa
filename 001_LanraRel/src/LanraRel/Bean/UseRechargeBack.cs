/*
 * Carries no data besides pIndex. marshal writes pIndex as field 62 with tag 248 when it is
 * non-zero, always followed by the zero end tag. Reading consumes tags until the zero one, keeping
 * pIndex and skipping everything else.
 */
namespace LanraRel.Bean
{
	public class UseRechargeBack : IBean
	{
		public const int BEAN_TYPE = 11001030;
		public int pIndex;
		public UseRechargeBack()
		{
		}
		public void reset()
		{
		}
		public void assign(ref UseRechargeBack b)
		{
		}
		public int Type()
		{
			return 11001030;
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
		public static UseRechargeBack create()
		{
			UseRechargeBack result = new UseRechargeBack();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int size = num & 3;
				// A tag whose upper six bits are zero is the end marker and leaves the loop.
				if (num >> 2 != 0)
				{
					if (num >> 2 == 62)
					{
						this.pIndex = s.unmarshalInt(size);
						continue;
					}
					s.unmarshalSkipVar(size);
					continue;
				}
				break;
			}
			return s;
		}
	}
}
