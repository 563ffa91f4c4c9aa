/*
 * Reply of type 3011 with four integer coin fields and a result code, encoded as fields 1 to 5 in
 * the tagged format. marshal writes each value only when it is nonzero. unmarshal maps field
 * numbers back to fields and skips any number it doesn't know.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetLineCoinRe : IBean
	{
		public const int BEAN_TYPE = 3011;

		public int pIndex;
		public int coin1;
		public int coin2;
		public int coin3;
		public int coin4;
		public int ret;

		public GetLineCoinRe(int coin1, int coin2, int coin3, int coin4, int ret)
		{
			this.coin1 = coin1;
			this.coin2 = coin2;
			this.coin3 = coin3;
			this.coin4 = coin4;
			this.ret = ret;
		}
		public GetLineCoinRe()
		{
		}
		public void reset()
		{
			coin1 = 0;
			coin2 = 0;
			coin3 = 0;
			coin4 = 0;
			ret = 0;
		}
		public void assign(ref GetLineCoinRe b)
		{
			coin1 = b.coin1;
			coin2 = b.coin2;
			coin3 = b.coin3;
			coin4 = b.coin4;
			ret = b.ret;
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
		}
		public static GetLineCoinRe create()
		{
			GetLineCoinRe b = new GetLineCoinRe();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (coin1 != 0)
			{
				// Tags are field << 2 with wire type 0. Tags 4, 8, 12, 16 and 20 are fields 1 to
				// 5, the same cases unmarshal switches on after shifting right by 2.
				_os_.marshal1(4).marshal(coin1);
			}
			if (coin2 != 0)
			{
				_os_.marshal1(8).marshal(coin2);
			}
			if (coin3 != 0)
			{
				_os_.marshal1(12).marshal(coin3);
			}
			if (coin4 != 0)
			{
				_os_.marshal1(16).marshal(coin4);
			}
			if (ret != 0)
			{
				_os_.marshal1(20).marshal(ret);
			}
			if (pIndex != 0) { _os_.marshal1(248).marshal(pIndex); }
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			for (;;)
			{
				// The key's low two bits give the wire type used to read the value. The remaining
				// bits, shifted down, select the field.
				int _k_ = _os_.unmarshalUInt1();
				int _t_ = _k_ & 3;
				switch (_k_ >> 2)
				{
					case 0:
						return _os_;
					case 1: { coin1 = _os_.unmarshalInt(_t_); break; }
					case 2: { coin2 = _os_.unmarshalInt(_t_); break; }
					case 3: { coin3 = _os_.unmarshalInt(_t_); break; }
					case 4: { coin4 = _os_.unmarshalInt(_t_); break; }
					case 5: { ret = _os_.unmarshalInt(_t_); break; }
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					// Unknown field numbers are skipped by their wire type, so a message carrying
					// fields this class doesn't define still decodes.
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
