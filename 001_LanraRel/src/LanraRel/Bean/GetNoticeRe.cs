/*
 * Reply of type 752 with a long, timeMS, as field 1 and a list of strings as field 2. The string
 * list is written as a container with element type 1, rather than the bean element type 2 that the
 * other lists in this document use. unmarshal reads each element with unmarshalStringKV.
 */
using System;
using System.Collections.Generic;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetNoticeRe : IBean
	{
		public const int BEAN_TYPE = 752;

		public int pIndex;
		public long timeMS;
		public List<string> content;

		public GetNoticeRe(long timeMS, ICollection<string> content)
		{
			this.timeMS = timeMS;
			this.content = new List<string>();
			// Copies the caller's strings into a new list, and a null collection gives an empty
			// list.
			if (content != null) this.content.AddRange(content);
		}
		public GetNoticeRe()
		{
			content = new List<string>();
		}
		public void reset()
		{
			timeMS = 0L;
			content.Clear();
		}
		public void assign(ref GetNoticeRe b)
		{
			timeMS = b.timeMS;
			content.Clear();
			if (b.content != null) content.AddRange(b.content);
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 65536; }
		public void init()
		{
			content = new List<string>();
		}
		public static GetNoticeRe create()
		{
			GetNoticeRe b = new GetNoticeRe();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (timeMS != 0)
			{
				_os_.marshal1(4).marshal(timeMS);
			}
			if (content != null && content.Count > 0)
			{
				// 2817 is 0x0B01. The 0x0B part is field 2 with wire type 3, and the 0x01 part is
				// the element type read back as the second tag byte.
				_os_.marshal2(2817).marshalUInt(content.Count);
				for (int i = 0; i < content.Count; ++i)
				{
					_os_.marshal(content[i]);
				}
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
					case 1: { timeMS = _os_.unmarshalLong(_t_); break; }
					case 2:
						{
							content.Clear();
							if (_t_ != 3)
							{
								_os_.unmarshalSkipVar(_t_);
								break;
							}
							_t_ = _os_.unmarshalUInt1();
							if ((_t_ >> 3) != 0)
							{
								_os_.unmarshalSkipVarSub(_t_);
								break;
							}
							_t_ &= 0x07;
							int _n_ = _os_.unmarshalUInt();
							// A count of 100 reserves 100 slots. Counts above 65536 reserve only
							// 65536, and the list grows as the remaining strings arrive.
							content.Capacity = _n_ < 1<<16 ? _n_ : 1<<16;
							for (; _n_ > 0; --_n_)
							{
								content.Add(_os_.unmarshalStringKV(_t_));
							}
							break;
						}
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
