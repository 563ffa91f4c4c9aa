using System;

namespace LanraRel.Bean
{
	/// <summary>
	/// Carries two ints, numCheckedInMonth and isCheckedToday, and a 64-bit serverTimeMS as fields
	/// 1 to 3, plus pIndex as field 62. Each nonzero value is written as a tag byte and its value,
	/// and the message ends with a zero byte. unmarshal reads tags until that byte and routes each
	/// field id to its member.
	/// </summary>
	public class DailyCheckInGetInfoRe : IBean
	{
		public const int BEAN_TYPE = 212;
		public int pIndex;

		public int numCheckedInMonth;

		/// <summary>
		/// Held as an int rather than a bool. marshal omits it when 0, and any nonzero value is
		/// sent unchanged.
		/// </summary>
		public int isCheckedToday;

		public long serverTimeMS;

		public DailyCheckInGetInfoRe(int numCheckedInMonth, int isCheckedToday, long serverTimeMS)
		{
			this.numCheckedInMonth = numCheckedInMonth;
			this.isCheckedToday = isCheckedToday;
			this.serverTimeMS = serverTimeMS;
		}

		public DailyCheckInGetInfoRe()
		{
		}

		public virtual void reset()
		{
			numCheckedInMonth = 0;
			isCheckedToday = 0;
			serverTimeMS = 0L;
		}

		public virtual void assign(ref DailyCheckInGetInfoRe b)
		{
			numCheckedInMonth = b.numCheckedInMonth;
			isCheckedToday = b.isCheckedToday;
			serverTimeMS = b.serverTimeMS;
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

		public static DailyCheckInGetInfoRe create()
		{
			var o = new DailyCheckInGetInfoRe();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (numCheckedInMonth != 0)
			{
				s.marshal1(4).marshal(numCheckedInMonth);
			}

			if (isCheckedToday != 0)
			{
				s.marshal1(8).marshal(isCheckedToday);
			}

			if (serverTimeMS != 0L)
			{
				// Tag 12 is 3 << 2, field 3 with kind 0. This field is read back with
				// unmarshalLong, not unmarshalInt.
				s.marshal1(12).marshal(serverTimeMS);
			}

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

				// init is empty, so fields absent from the stream keep their earlier values.
				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						numCheckedInMonth = s.unmarshalInt(b);
						break;
					case 2:
						isCheckedToday = s.unmarshalInt(b);
						break;
					case 3:
						serverTimeMS = s.unmarshalLong(b);
						break;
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
