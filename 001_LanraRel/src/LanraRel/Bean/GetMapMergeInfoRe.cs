/*
 * Reply of type 654 with two integers, cd as field 1 and max as field 2, in the tagged format.
 * Like its request, it reports a maxSize of 65536.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetMapMergeInfoRe : IBean
	{
		public const int BEAN_TYPE = 654;

		public int pIndex;
		public int cd;
		public int max;

		public GetMapMergeInfoRe(int cd, int max)
		{
			this.cd = cd;
			this.max = max;
		}
		public GetMapMergeInfoRe()
		{
		}
		/// <summary>
		/// Zeros both values but leaves pIndex unchanged.
		/// </summary>
		public void reset()
		{
			cd = 0;
			max = 0;
		}
		public void assign(ref GetMapMergeInfoRe b)
		{
			cd = b.cd;
			max = b.max;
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
		}
		public static GetMapMergeInfoRe create()
		{
			GetMapMergeInfoRe b = new GetMapMergeInfoRe();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (cd != 0)
			{
				_os_.marshal1(4).marshal(cd);
			}
			if (max != 0)
			{
				// 8 is field 2 << 2 with wire type 0, matching case 2.
				_os_.marshal1(8).marshal(max);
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
				// For key 8, _t_ is 0 and _k_ >> 2 is 2, so max is the field read.
				int _t_ = _k_ & 3;
				switch (_k_ >> 2)
				{
					case 0:
						return _os_;
					case 1: { cd = _os_.unmarshalInt(_t_); break; }
					case 2: { max = _os_.unmarshalInt(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
