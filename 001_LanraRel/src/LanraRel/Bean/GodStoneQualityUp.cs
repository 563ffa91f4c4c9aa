/*
 * Carries one godStoneId plus pIndex and converts it to and from an OctetsStream. godStoneId goes
 * out as tag 4 (field 1) and pIndex as tag 248 (field 62), each only when nonzero, followed by a
 * zero end byte. unmarshal reads tags back until that byte.
 */
using System;
namespace LanraRel.Bean
{
	public class GodStoneQualityUp : IBean
	{
		public const int BEAN_TYPE = 823;

		public int pIndex;

		public int godStoneId;

		public GodStoneQualityUp(int godStoneId)
		{
			this.godStoneId = godStoneId;
		}

		public GodStoneQualityUp()
		{
		}

		public void reset()
		{
			godStoneId = 0;
		}

		public void assign(ref GodStoneQualityUp b)
		{
			// Only godStoneId is copied; pIndex is left as it was.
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

		public static GodStoneQualityUp create()
		{
			GodStoneQualityUp r = new GodStoneQualityUp();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (godStoneId != 0)
			{
				s.marshal1(4).marshal(godStoneId);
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
						// Any other field id is skipped by its kind bits, so decoding carries on
						// to the terminator.
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
