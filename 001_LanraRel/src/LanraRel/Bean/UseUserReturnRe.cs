/*
 * Holds a result code and pIndex, encoded as OctetsStream fields 1 and 62 when non-zero and ended
 * by a zero tag. The reader stores those two fields and skips other ids until the zero tag.
 */
namespace LanraRel.Bean
{
	public class UseUserReturnRe : IBean
	{
		public const int BEAN_TYPE = 11001046;
		public int pIndex;
		public int ret;
		public UseUserReturnRe(int ret)
		{
			this.ret = ret;
		}
		public UseUserReturnRe()
		{
		}
		public void reset()
		{
			this.ret = 0;
		}
		public void assign(ref UseUserReturnRe b)
		{
			this.ret = b.ret;
		}
		public int Type()
		{
			// Type() repeats BEAN_TYPE as a literal, so both must be changed together.
			return 11001046;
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
		public static UseUserReturnRe create()
		{
			UseUserReturnRe result = new UseUserReturnRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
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
				int num2 = num >> 2;
				// Id 0 leaves the loop, id 1 reads ret, id 62 reads pIndex, and any other id is
				// skipped using the low-bit kind.
				if (num2 != 0)
				{
					if (num2 != 1)
					{
						if (num2 == 62)
						{
							this.pIndex = s.unmarshalInt(size);
							continue;
						}
						s.unmarshalSkipVar(size);
						continue;
					}
					else
					{
						this.ret = s.unmarshalInt(size);
						continue;
					}
				}
				break;
			}
			return s;
		}
	}
}
