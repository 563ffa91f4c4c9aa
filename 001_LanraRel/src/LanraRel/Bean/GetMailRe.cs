/*
 * Reply of type 433 with a list of mail entries as field 1 and the mail version as field 10. The
 * list is written as a container: a two-byte tag, an element count, then each entry. unmarshal
 * rebuilds the list, creating each element with MailInfo.create().
 */
using System;
using System.Collections.Generic;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetMailRe : IBean
	{
		public const int BEAN_TYPE = 433;

		public int pIndex;
		public List<MailInfo> mails;
		public int mailVersion;

		public GetMailRe(ICollection<MailInfo> mails, int mailVersion)
		{
			this.mails = new List<MailInfo>();
			if (mails != null) this.mails.AddRange(mails);
			this.mailVersion = mailVersion;
		}
		public GetMailRe()
		{
			mails = new List<MailInfo>();
		}
		public void reset()
		{
			mails.Clear();
			mailVersion = 0;
		}
		public void assign(ref GetMailRe b)
		{
			mails.Clear();
			if (b.mails != null) mails.AddRange(b.mails);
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
			mails = new List<MailInfo>();
		}
		public static GetMailRe create()
		{
			GetMailRe b = new GetMailRe();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (mails != null && mails.Count > 0)
			{
				// 1794 is 0x0702. The 0x07 part is field 1 with wire type 3, and the 0x02 part is
				// the element type read as the second tag byte.
				_os_.marshal2(1794).marshalUInt(mails.Count);
				for (int i = 0; i < mails.Count; ++i)
				{
					_os_.marshal(mails[i]);
				}
			}
			if (mailVersion != 0)
			{
				_os_.marshal1(40).marshal(mailVersion);
			}
			if (pIndex != 0) { _os_.marshal1(248).marshal(pIndex); }
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init swaps in a new list, so a list handed out before decoding is not cleared by it.
			init();
			for (;;)
			{
				int _k_ = _os_.unmarshalUInt1();
				int _t_ = _k_ & 3;
				switch (_k_ >> 2)
				{
					case 0:
						return _os_;
					case 1:
						{
							mails.Clear();
							// A field-1 value that isn't a container (wire type 3) is skipped, and
							// the list stays empty.
							if (_t_ != 3)
							{
								_os_.unmarshalSkipVar(_t_);
								break;
							}
							_t_ = _os_.unmarshalUInt1();
							// If the second byte has bits set above its low three, it is not read
							// as a list and is skipped whole.
							if ((_t_ >> 3) != 0)
							{
								_os_.unmarshalSkipVarSub(_t_);
								break;
							}
							_t_ &= 0x07;
							int _n_ = _os_.unmarshalUInt();
							mails.Capacity = _n_ < 1<<16 ? _n_ : 1<<16;
							for (; _n_ > 0; --_n_)
							{
								mails.Add(_os_.unmarshalBeanKV(MailInfo.create(), _t_));
							}
							break;
						}
					case 10: { mailVersion = _os_.unmarshalInt(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
