/*
 * Request of type 751 carrying one long, timeMS, as field 1 of the tagged format.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetNotice : IBean
	{
		public const int BEAN_TYPE = 751;

		public int pIndex;
		public long timeMS;

		public GetNotice(long timeMS)
		{
			this.timeMS = timeMS;
		}
		public GetNotice()
		{
		}
		public void reset()
		{
			// pIndex is left unchanged.
			timeMS = 0;
		}
		public void assign(ref GetNotice b)
		{
			timeMS = b.timeMS;
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 256; }
		public void init()
		{
		}
		public static GetNotice create()
		{
			GetNotice b = new GetNotice();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (timeMS != 0L)
			{
				// The long goes under tag 4, the same tag the int fields in other beans use. The
				// reader chooses unmarshalLong by field number, not by tag.
				_os_.marshal1(4).marshal(timeMS);
			}
			if (pIndex != 0) { _os_.marshal1(248).marshal(pIndex); }
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			for (;;)
			{
				int _k_ = _os_.unmarshalUInt1();
				int _t_ = _k_ & 3;
				switch (_k_ >> 2)
				{
					case 0:
						return _os_;
					// unmarshalLong gets the wire type from the key's low two bits.
					case 1: { timeMS = _os_.unmarshalLong(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
