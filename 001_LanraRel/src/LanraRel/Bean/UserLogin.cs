/*
 * Carries only pIndex, written as field 62 with tag 248 when non-zero and followed by the zero end
 * tag. Reading stops at the zero tag and skips every id other than 62.
 */
namespace LanraRel.Bean
{
	public class UserLogin : IBean
	{
		public const int BEAN_TYPE = 13;
		public int pIndex;
		public UserLogin()
		{
		}
		public void reset()
		{
		}
		public void assign(ref UserLogin b)
		{
		}
		public int Type()
		{
			return 13;
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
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
			// Both initSize and maxSize are 16, since the record holds no field besides pIndex.
			return 16;
		}
		public void init()
		{
		}
		public static UserLogin create()
		{
			UserLogin result = new UserLogin();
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
