/*
 * Carries a single result code, ret, plus pIndex. ret is written as field 1, then pIndex as field
 * 62, then a zero end byte, with each field omitted when zero. unmarshal reads tags until the zero
 * byte and skips ids it doesn't know.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneGetDustRe : IBean
	{
		public const int BEAN_TYPE = 836;

		public int pIndex;

		public int ret;

		public GodStoneGetDustRe(int ret)
		{
			this.ret = ret;
		}

		public GodStoneGetDustRe()
		{
		}

		public void reset()
		{
			ret = 0;
		}

		public void assign(ref GodStoneGetDustRe b)
		{
			ret = b.ret;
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

		public static GodStoneGetDustRe create()
		{
			GodStoneGetDustRe r = new GodStoneGetDustRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A ret of 0 is not written; a reader then keeps whatever ret it already held, as
			// init() clears nothing.
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}

			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int temp = s.unmarshalUInt1();
				int _t_ = temp & 3;
				switch (temp >> 2)
				{
					case 0:
						return s;
					case 1:
					{
						ret = s.unmarshalInt(_t_);
						break;
					}
					case 62:
					{
						pIndex = s.unmarshalInt(_t_);
						break;
					}
					default:
					{
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
