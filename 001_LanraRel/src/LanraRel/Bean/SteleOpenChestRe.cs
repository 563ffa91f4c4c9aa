/*
 * Bean of type 120083 carrying one integer result, ret, plus pIndex. marshal writes ret as field 1
 * (tag 4) and pIndex as field 62 (tag 248), each only when non-zero, then the zero end tag.
 * unmarshal maps those field numbers back and skips the rest.
 */
namespace LanraRel.Bean
{
	public class SteleOpenChestRe : IBean
	{
		public const int BEAN_TYPE = 120083;

		public int pIndex;

		public int ret;

		public SteleOpenChestRe(int ret)
		{
			this.ret = ret;
		}

		public SteleOpenChestRe()
		{
		}

		/// <summary>
		/// Only ret is cleared; pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			this.ret = 0;
		}

		public void assign(ref SteleOpenChestRe b)
		{
			this.ret = b.ret;
		}

		public int Type()
		{
			return SteleOpenChestRe.BEAN_TYPE;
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

		public static SteleOpenChestRe create()
		{
			SteleOpenChestRe steleOpenChestRe = new SteleOpenChestRe();
			return steleOpenChestRe;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A ret of 0 is not written. On decode, an absent field leaves ret as it was, so a
			// fresh object gets 0 only as its default.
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
				int tag = s.unmarshalUInt1();
				int type = tag & 3;
				// For example, tag 4 gives 4 >> 2 = 1, which selects ret, and 4 & 3 = 0, the type
				// handed to unmarshalInt.
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
					}
					case 1:
					{
						this.ret = s.unmarshalInt(type);
						break;
					}
					case 62:
					{
						this.pIndex = s.unmarshalInt(type);
						break;
					}
					default:
					{
						s.unmarshalSkipVar(type);
						break;
					}
				}
			}
		}
	}
}
