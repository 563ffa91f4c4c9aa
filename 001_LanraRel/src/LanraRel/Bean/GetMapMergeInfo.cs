/*
 * Request of type 653 with no payload fields. marshal writes only pIndex, when nonzero, and the
 * terminating zero byte, so a zero pIndex encodes as that single zero byte.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetMapMergeInfo : IBean
	{
		public const int BEAN_TYPE = 653;

		public int pIndex;

		public GetMapMergeInfo()
		{
		}
		public void reset()
		{
		}
		/// <summary>
		/// There is nothing to copy, and pIndex is not part of assign.
		/// </summary>
		public void assign(ref GetMapMergeInfo b)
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
		public int maxSize() { return 65536; }
		public void init()
		{
		}
		public static GetMapMergeInfo create()
		{
			GetMapMergeInfo b = new GetMapMergeInfo();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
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
					// Only field 62 is recognized, and anything else is skipped.
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
