/*
 * Carries no data besides pIndex; the bean is told apart by its type number 211. Its body is at
 * most field 62 followed by the zero byte, and with pIndex at 0 the body is just that byte.
 */
using System;

namespace LanraRel.Bean
{
	public class DailyCheckInGetInfo : IBean
	{
		public const int BEAN_TYPE = 211;
		public int pIndex;
		public DailyCheckInGetInfo()
		{
		}

		public virtual void reset()
		{
		}

		public virtual void assign(ref DailyCheckInGetInfo b)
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

		public static DailyCheckInGetInfo create()
		{
			var o = new DailyCheckInGetInfo();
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

				// The loop keeps reading tags until tag 0. Every id apart from 62 is consumed by
				// unmarshalSkipVar and discarded.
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
