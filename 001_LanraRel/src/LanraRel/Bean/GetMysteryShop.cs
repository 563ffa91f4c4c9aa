/*
 * Request of type 218 with no payload of its own, only the shared pIndex field. Its maxSize is
 * 256.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetMysteryShop : IBean
	{
		public const int BEAN_TYPE = 218;

		public int pIndex;

		public GetMysteryShop()
		{
		}
		public void reset()
		{
		}
		/// <summary>
		/// There is nothing to copy, and pIndex is kept as it is.
		/// </summary>
		public void assign(ref GetMysteryShop b)
		{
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
		public static GetMysteryShop create()
		{
			GetMysteryShop b = new GetMysteryShop();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			// 248 is field 62 << 2 with wire type 0. The trailing zero byte marks the end that
			// unmarshal's case 0 waits for.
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
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
