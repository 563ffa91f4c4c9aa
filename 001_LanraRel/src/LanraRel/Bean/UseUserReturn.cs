/*
 * Carries only pIndex. marshal writes it as field 62 when non-zero and then the zero end tag.
 * unmarshal reads tags until the zero one, keeping field 62 and skipping others.
 */
namespace LanraRel.Bean
{
	public class UseUserReturn : IBean
	{
		public const int BEAN_TYPE = 11001045;
		public int pIndex;
		public UseUserReturn()
		{
		}
		public void reset()
		{
		}
		public void assign(ref UseUserReturn b)
		{
		}
		public int Type()
		{
			return 11001045;
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			// initSize is 16 rather than 64, matching a record that holds at most one integer
			// field.
			return 16;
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
		public static UseUserReturn create()
		{
			UseUserReturn result = new UseUserReturn();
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
