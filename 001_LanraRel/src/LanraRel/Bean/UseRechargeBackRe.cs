/*
 * Holds a result code and pIndex and writes them as OctetsStream fields 1 and 62, each only when
 * non-zero, then a zero end tag. Reading loops over tags, stores those two fields and skips any
 * others until the end tag.
 */
namespace LanraRel.Bean
{
	public class UseRechargeBackRe : IBean
	{
		public const int BEAN_TYPE = 11001031;
		public int pIndex;
		public int ret;
		public UseRechargeBackRe(int ret)
		{
			this.ret = ret;
		}
		public UseRechargeBackRe()
		{
		}
		public void reset()
		{
			this.ret = 0;
		}
		public void assign(ref UseRechargeBackRe b)
		{
			this.ret = b.ret;
		}
		public int Type()
		{
			return 11001031;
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
		public static UseRechargeBackRe create()
		{
			UseRechargeBackRe result = new UseRechargeBackRe();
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
				// The nested ifs act as a switch on the field id: 0 breaks out, 1 is ret, 62 is
				// pIndex, and other ids are skipped by kind.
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
