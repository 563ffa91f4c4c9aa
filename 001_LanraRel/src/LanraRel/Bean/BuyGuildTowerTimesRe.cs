/*
 * Carries one result code plus the pIndex field and converts them to and from tagged fields.
 * marshal writes only nonzero values, then a zero terminator, and unmarshal reads tags until it
 * meets that terminator.
 */
using System;

namespace LanraRel.Bean
{
	public class BuyGuildTowerTimesRe : IBean
	{
		public const int BEAN_TYPE = 121417;
		public int pIndex;
		public int ret;

		public BuyGuildTowerTimesRe(int ret)
		{
			this.ret = ret;
		}

		public BuyGuildTowerTimesRe()
		{
		}

		public void reset()
		{
			ret = 0;
		}

		public void assign(ref BuyGuildTowerTimesRe b)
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

		public static BuyGuildTowerTimesRe create()
		{
			BuyGuildTowerTimesRe r = new BuyGuildTowerTimesRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Each tag byte is the field id times four plus a two-bit value type. (0 << 2) | 4
			// equals 4, which is field 1 with type 0; the pIndex tag (62 << 2) | 0 is 248.
			if (ret != 0)
				s.marshal1((0 << 2) | 4).marshal(ret);
			if (pIndex != 0)
				s.marshal1((62 << 2) | 0).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int first = s.unmarshalUInt1();
				int type = first & ((1 << 2) - 1);
				// init clears nothing here, so a field absent from the stream keeps its current
				// value. Unknown ids go to unmarshalSkipVar, so the loop still reaches the
				// terminator.
				switch (first >> 2)
				{
					case 0:
						return s;
					case 1:
						ret = s.unmarshalInt(type);
						break;
					case 62:
						pIndex = s.unmarshalInt(type);
						break;
					default:
						s.unmarshalSkipVar(type);
						break;
				}
			}
		}
	}
}
