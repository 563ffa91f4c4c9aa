/*
 * Holds a result code and a list of ClientGodStone beans, plus pIndex. They are written as tagged
 * fields: nonzero ret as field 1, a non-empty list as field 2, pIndex as field 62, then a zero end
 * byte. The list goes out as a count followed by each bean. It is read back by appending one
 * freshly created ClientGodStone per counted entry.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GodStoneEnchantRe : IBean
	{
		public const int BEAN_TYPE = 828;

		public int pIndex;

		public int ret;

		public List<ClientGodStone> newGodStone;

		public GodStoneEnchantRe(int ret, ICollection<ClientGodStone> newGodStone)
		{
			this.ret = ret;

			// The incoming collection is copied, so later changes to the caller's collection don't
			// reach this object; null gives an empty list.
			this.newGodStone = new List<ClientGodStone>();
			if (newGodStone != null)
				this.newGodStone.AddRange(newGodStone);
		}

		public GodStoneEnchantRe()
		{
			newGodStone = new List<ClientGodStone>();
		}

		public void reset()
		{
			ret = 0;
			newGodStone.Clear();
		}

		public void assign(ref GodStoneEnchantRe b)
		{
			ret = b.ret;
			newGodStone.Clear();
			if (b.newGodStone != null)
				newGodStone.AddRange(b.newGodStone);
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
			return 256;
		}

		public void init()
		{
			newGodStone = new List<ClientGodStone>();
		}

		public static GodStoneEnchantRe create()
		{
			GodStoneEnchantRe r = new GodStoneEnchantRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}

			if (newGodStone != null && newGodStone.Count > 0)
			{
				// 2818 is 0x0B02: 0x0B >> 2 is field 2 and 0x0B & 3 is kind 3, which the reader
				// requires for a list, and 0x02 is the element kind it reads next.
				s.marshal2(2818).marshalUInt(newGodStone.Count);
				for (int i = 0; i < newGodStone.Count; i++)
				{
					s.marshal(newGodStone[i]);
				}
			}

			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() swaps in a new empty list rather than clearing the old one, so a list handed
			// out earlier is not emptied.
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
						ret = s.unmarshalInt(_t_);
						break;
					}
					case 2:
					{
						int _c_;
						newGodStone.Clear();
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
						// Capacity is capped at 65536 so a large declared count does not
						// preallocate beyond that, but the loop still reads all _c_ entries.
						_c_ = s.unmarshalUInt(); newGodStone.Capacity = _c_ < 65536 ? _c_ : 65536;
						for (; _c_ > 0; --_c_) newGodStone.Add(s.unmarshalBeanKV(ClientGodStone .create(), _t_));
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
