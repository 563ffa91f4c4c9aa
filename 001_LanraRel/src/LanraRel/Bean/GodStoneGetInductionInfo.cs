/*
 * Has no fields except pIndex, so marshal emits at most tag 248 with its value, then the zero
 * terminator. unmarshal accepts only field 62 and skips anything else until the terminator.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneGetInductionInfo : IBean
	{
		public const int BEAN_TYPE = 831;

		public int pIndex;

		public GodStoneGetInductionInfo()
		{
		}

		public void reset()
		{
		}

		public void assign(ref GodStoneGetInductionInfo b)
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

		public static GodStoneGetInductionInfo create()
		{
			GodStoneGetInductionInfo r = new GodStoneGetInductionInfo();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				// temp >> 2 is the field id, with 0 meaning end of bean; temp & 3 is passed along
				// so the stream knows how the value is encoded.
				int temp = s.unmarshalUInt1();
				int _t_ = temp & 3;
				switch (temp >> 2)
				{
					case 0:
						return s;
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
