/*
 * Request carrying an id, a shopType and a count as tagged fields 1, 2, 3 and 62. Each field is
 * written only when nonzero, and a zero byte closes the record. unmarshal assigns values by field
 * id, skips unknown ids, and stops at the terminator.
 */
using System;

namespace LanraRel.Bean
{
	public class BuySaleGoods : IBean
	{
		public const int BEAN_TYPE = 1302;
		public int pIndex;
		public int id;
		public int shopType;
		public int count;

		public BuySaleGoods(int id, int shopType, int count)
		{
			this.id = id;
			this.shopType = shopType;
			this.count = count;
		}

		public BuySaleGoods()
		{
		}

		/// <summary>
		/// reset and assign cover id, shopType and count but leave pIndex untouched.
		/// </summary>
		public void reset()
		{
			id = 0;
			shopType = 0;
			count = 0;
		}

		public void assign(ref BuySaleGoods b)
		{
			id = b.id;
			shopType = b.shopType;
			count = b.count;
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
		}

		public static BuySaleGoods create()
		{
			BuySaleGoods r = new BuySaleGoods();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (id != 0)
				s.marshal1((0 << 2) | 4).marshal(id);
			if (shopType != 0)
				s.marshal1((2 << 2) | 0).marshal(shopType);
			// (2 << 2) | 4 is 12, which decodes as field 3 with type 0, so it lands in case 3 for
			// count.
			if (count != 0)
				s.marshal1((2 << 2) | 4).marshal(count);
			if (pIndex != 0)
				s.marshal1((62 << 2) | 0).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int first = s.unmarshalUInt1();
				int type = first & ((1 << 2) - 1);
				// first >> 2 gives the field id and the low two bits give the value type handed to
				// unmarshalInt. Id 0 is the terminator and returns the stream.
				switch (first >> 2)
				{
					case 0:
						return s;
					case 1:
						id = s.unmarshalInt(type);
						break;
					case 2:
						shopType = s.unmarshalInt(type);
						break;
					case 3:
						count = s.unmarshalInt(type);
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
