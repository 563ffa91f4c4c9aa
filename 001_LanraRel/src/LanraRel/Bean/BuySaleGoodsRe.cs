/*
 * Reply with a result code, a nested SaleGoodsInfo and a shopType. Both constructors and init
 * create the nested bean, so marshal, reset and assign can call into it without a null check. It
 * is encoded as field 2 with value type 2 and is removed again when it contributes nothing.
 */
using System;

namespace LanraRel.Bean
{
	public class BuySaleGoodsRe : IBean
	{
		public const int BEAN_TYPE = 1303;
		public int pIndex;
		public int ret;
		public SaleGoodsInfo saleGoodsInfo;
		public int shopType;

		public BuySaleGoodsRe(int ret, SaleGoodsInfo saleGoodsInfo, int shopType)
		{
			this.ret = ret;
			// A null argument is replaced by a new SaleGoodsInfo, so the field is never null.
			this.saleGoodsInfo = saleGoodsInfo ?? SaleGoodsInfo.create();
			this.shopType = shopType;
		}

		public BuySaleGoodsRe()
		{
			saleGoodsInfo = SaleGoodsInfo.create();
		}

		public void reset()
		{
			ret = 0;
			saleGoodsInfo.reset();
			shopType = 0;
		}

		public void assign(ref BuySaleGoodsRe b)
		{
			ret = b.ret;
			saleGoodsInfo.assign(ref b.saleGoodsInfo);
			shopType = b.shopType;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 64;
		}

		public int getPIndex()
		{
			return pIndex;
		}

		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public int maxSize()
		{
			return 1024;
		}

		public void init()
		{
			saleGoodsInfo = SaleGoodsInfo.create();
		}

		public static BuySaleGoodsRe create()
		{
			BuySaleGoodsRe r = new BuySaleGoodsRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
				s.marshal1((0 << 2) | 4).marshal(ret);
			
			{
				// The size before the tag is saved so an empty nested bean can be dropped. A tag
				// plus a lone terminator byte is 2 bytes, which is under 3, so the stream is
				// resized back to the saved size.
				int local_4_begin = s.size();
				saleGoodsInfo.marshal(s.marshal1((2 << 2) | 2));
				if (s.size() - local_4_begin < 3)
					s.resize(local_4_begin);
			}
			if (shopType != 0)
				s.marshal1((2 << 2) | 4).marshal(shopType);
			if (pIndex != 0)
				s.marshal1((62 << 2) | 0).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init replaces saleGoodsInfo with a new object, so nothing from an earlier decode is
			// merged into the result.
			init();
			for (;;)
			{
				int first = s.unmarshalUInt1();
				int type = first & ((1 << 2) - 1);
				switch (first >> 2)
				{
					case 0:
						return s;
					case 1:
						ret = s.unmarshalInt(type);
						break;
					case 2:
						s.unmarshalBean(saleGoodsInfo, type);
						break;
					case 3:
						shopType = s.unmarshalInt(type);
						break;
					case 62:
						pIndex = s.unmarshalInt(type);
						break;
					default:
						s.unmarshalSkipVar(type);
						break;
				}
			}
		}
	}
}
