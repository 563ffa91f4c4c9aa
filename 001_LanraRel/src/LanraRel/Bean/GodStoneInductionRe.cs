/*
 * Carries a result code and a godStoneId, plus pIndex, serialized as fields 1, 2 and 62 behind
 * one-byte tags and ending with a zero byte. Fields equal to zero are left out when writing. Since
 * init() clears nothing, a reader reusing this object keeps old values for any field left out.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneInductionRe : IBean
	{
		public const int BEAN_TYPE = 834;

		public int pIndex;

		public int ret;

		public int godStoneId;

		public GodStoneInductionRe(int ret, int godStoneId)
		{
			this.ret = ret;
			this.godStoneId = godStoneId;
		}

		public GodStoneInductionRe()
		{
		}

		public void reset()
		{
			ret = 0;
			godStoneId = 0;
		}

		public void assign(ref GodStoneInductionRe b)
		{
			ret = b.ret;
			godStoneId = b.godStoneId;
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

		public static GodStoneInductionRe create()
		{
			GodStoneInductionRe r = new GodStoneInductionRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}

			if (godStoneId != 0)
			{
				// Tag 8 is field 2 (8 >> 2) with kind 0, which lands in the reader's case 2.
				s.marshal1(8).marshal(godStoneId);
			}

			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				// unmarshalUInt1 reads the tag; a tag of 0 (field 0) ends the bean and returns the
				// stream.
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
					case 2:
					{
						godStoneId = s.unmarshalInt(_t_);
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
