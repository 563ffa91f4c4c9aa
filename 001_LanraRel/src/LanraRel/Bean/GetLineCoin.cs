/*
 * Request of type 3010 carrying one string, osType, in the same tagged format. The constructors,
 * reset, assign and init all keep osType non-null, and marshal depends on that when it reads
 * Length.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetLineCoin : IBean
	{
		public const int BEAN_TYPE = 3010;

		public int pIndex;
		public string osType;

		public GetLineCoin(string osType)
		{
			this.osType = osType ?? string.Empty;
		}
		public GetLineCoin()
		{
			osType = string.Empty;
		}
		public void reset()
		{
			osType = string.Empty;
		}
		public void assign(ref GetLineCoin b)
		{
			osType = b.osType ?? string.Empty;
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 512; }
		public void init()
		{
			osType = string.Empty;
		}
		public static GetLineCoin create()
		{
			GetLineCoin b = new GetLineCoin();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (osType.Length > 0)
			{
				// Tag 5 is field 1 << 2 with wire type 1, and case 1 hands that wire type to
				// unmarshalString. An empty string is not written.
				_os_.marshal1(5).marshal(osType);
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
					case 1: { osType = _os_.unmarshalString(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
