/*
 * Request of type 432 sending a mail version as field 10 of the tagged format.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetMail : IBean
	{
		public const int BEAN_TYPE = 432;

		public int pIndex;
		public int mailVersion;

		public GetMail(int mailVersion)
		{
			this.mailVersion = mailVersion;
		}
		public GetMail()
		{
		}
		public void reset()
		{
			mailVersion = 0;
		}
		public void assign(ref GetMail b)
		{
			mailVersion = b.mailVersion;
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 1024; }
		public void init()
		{
		}
		public static GetMail create()
		{
			GetMail b = new GetMail();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (mailVersion != 0)
			{
				// 40 is field 10 << 2 with wire type 0, and case 10 reads it back. This bean
				// defines no fields 1 to 9.
				_os_.marshal1(40).marshal(mailVersion);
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
					case 10: { mailVersion = _os_.unmarshalInt(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					// Any other field number, including 1 to 9, is skipped according to its wire
					// type.
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
