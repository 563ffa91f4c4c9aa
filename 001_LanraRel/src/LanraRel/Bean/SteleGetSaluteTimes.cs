/*
 * Bean of type 120078 with no fields of its own, only pIndex. marshal writes pIndex as field 62
 * when it is non-zero, then the zero end tag. unmarshal reads tags until that end tag and skips
 * anything other than field 62. reset and assign have nothing to clear or copy, because pIndex is
 * left out of both.
 */
namespace LanraRel.Bean
{
	public class SteleGetSaluteTimes : IBean
	{
		public const int BEAN_TYPE = 120078;

		public int pIndex;

		public SteleGetSaluteTimes()
		{
		}

		public void reset()
		{
		}

		public void assign(ref SteleGetSaluteTimes b)
		{
		}

		public int Type()
		{
			return SteleGetSaluteTimes.BEAN_TYPE;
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

		public static SteleGetSaluteTimes create()
		{
			SteleGetSaluteTimes steleGetSaluteTime = new SteleGetSaluteTimes();
			return steleGetSaluteTime;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// With pIndex at 0, the whole encoding is the single end byte 0.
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
				// Tag 0 ends the bean, and 248 shifts down to field 62. Every other field number
				// is skipped by its type.
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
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
