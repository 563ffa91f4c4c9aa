/*
 * Holds a godStoneId, a list of integer foods and a costDust value, plus pIndex. They are
 * serialized as fields 1, 2, 3 and 62 plus a zero end byte, with zero scalars and an empty foods
 * list omitted. The foods list is written as a two-byte header, a count and each integer. It is
 * read back by checking that header and reading that many integers.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GodStoneLevelUp : IBean
	{
		public const int BEAN_TYPE = 821;

		public int pIndex;

		public int godStoneId;

		public List<int> foods;

		public int costDust;

		public GodStoneLevelUp(int godStoneId, ICollection<int> foods, int costDust)
		{
			this.godStoneId = godStoneId;

			// foods is always a fresh list owned by this object; a null collection leaves it
			// empty.
			this.foods = new List<int>();
			if (foods != null)
				this.foods.AddRange(foods);
			this.costDust = costDust;
		}

		public GodStoneLevelUp()
		{
			foods = new List<int>();
		}

		public void reset()
		{
			godStoneId = 0;
			foods.Clear();
			costDust = 0;
		}

		public void assign(ref GodStoneLevelUp b)
		{
			godStoneId = b.godStoneId;
			foods.Clear();
			if (b.foods != null)
				foods.AddRange(b.foods);
			costDust = b.costDust;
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
			// maxSize returns 1024 here, while the other beans in this document return 256.
			return 1024;
		}

		public void init()
		{
			foods = new List<int>();
		}

		public static GodStoneLevelUp create()
		{
			GodStoneLevelUp r = new GodStoneLevelUp();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (godStoneId != 0)
			{
				s.marshal1(4).marshal(godStoneId);
			}

			if (foods != null && foods.Count > 0)
			{
				// 2816 is 0x0B00: the first byte gives field 2 with kind 3 and the second gives
				// element kind 0, matching the reader's case 2.
				s.marshal2(2816).marshalUInt(foods.Count);
				for (int i = 0; i < foods.Count; i++)
				{
					s.marshal(foods[i]);
				}
			}

			if (costDust != 0)
			{
				s.marshal1(12).marshal(costDust);
			}

			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			while (true)
			{
				int temp = s.unmarshalUInt1();
				int _t_ = temp & 3;
				switch (temp >> 2)
				{
					case 0:
						return s;
					case 1:
					{
						godStoneId = s.unmarshalInt(_t_);
						break;
					}
					case 2:
					{
						int _c_;
						foods.Clear();
						if (_t_ != 3) {
							s.unmarshalSkipVar(_t_);
							break;
						}
						_t_ = s.unmarshalUInt1();
						if (_t_ >> 3 != 0) {
							s.unmarshalSkipVarSub(_t_);
							break;
						}
						_t_ &= 7;
						// Example: a declared count of 3 sets capacity 3 and reads three integers;
						// a count of 100000 sets capacity 65536 but still reads 100000.
						_c_ = s.unmarshalUInt(); foods.Capacity = _c_ < 65536 ? _c_ : 65536;
						for (; _c_ > 0; --_c_) foods.Add(s.unmarshalIntKV(_t_));
						break;
					}
					case 3:
					{
						costDust = s.unmarshalInt(_t_);
						break;
					}
					case 62:
					{
						pIndex = s.unmarshalInt(_t_);
						break;
					}
					default:
					{
						s.unmarshalSkipVar(_t_);
						break;
					}
				}
			}
		}
	}
}
