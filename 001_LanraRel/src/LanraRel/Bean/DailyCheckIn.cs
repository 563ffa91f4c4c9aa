/*
 * Has no payload fields of its own. marshal writes only pIndex as field 62 when it is nonzero,
 * then the zero terminator, so a default instance encodes as the single byte 0.
 */
using System;

namespace LanraRel.Bean
{
	public class DailyCheckIn : IBean
	{
		public const int BEAN_TYPE = 213;
		public int pIndex;
		public DailyCheckIn()
		{
		}

		public virtual void reset()
		{
		}

		public virtual void assign(ref DailyCheckIn b)
		{
		}

		public virtual int Type()
		{
			return BEAN_TYPE;
		}

		public virtual int reType()
		{
			return 0;
		}

		public virtual int initSize()
		{
			return 64;
		}

		public virtual int getPIndex()
		{
			return pIndex;
		}

		public virtual void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public virtual int maxSize()
		{
			return 256;
		}

		public virtual void init()
		{
		}

		public static DailyCheckIn create()
		{
			var o = new DailyCheckIn();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}

			return s.marshal1(0);
		}

		public virtual OctetsStream unmarshal(OctetsStream s)
		{
			init();

			for (; ; )
			{
				var a = s.unmarshalUInt1();

				var b = a & 3;

				// Any tag other than 0 or 62 is skipped by its kind bits, so extra fields in the
				// stream are read past rather than rejected.
				switch (a >> 2)
				{
					case 0:
						return s;
					case 62:
						pIndex = s.unmarshalInt(b);
						break;
					default:
						s.unmarshalSkipVar(b);
						break;
				}
			}
		}
	}
}
