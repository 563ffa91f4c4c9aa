/*
 * Holds ret, isSave and a list of ClientGodStone beans, plus pIndex, serialized as tagged fields.
 * ret is field 1, isSave field 2, the list field 3 and pIndex field 62, ending with a zero byte.
 * Zero scalars and an empty list are omitted on write. On read, each list entry comes from
 * creating a blank ClientGodStone and letting the stream fill it.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GodStoneEnchantSaveRe : IBean
	{
		public const int BEAN_TYPE = 830;

		public int pIndex;

		public int ret;

		public int isSave;

		public List<ClientGodStone> newGodStone;

		public GodStoneEnchantSaveRe(int ret, int isSave, ICollection<ClientGodStone> newGodStone)
		{
			this.ret = ret;
			this.isSave = isSave;

			this.newGodStone = new List<ClientGodStone>();
			if (newGodStone != null)
				this.newGodStone.AddRange(newGodStone);
		}

		public GodStoneEnchantSaveRe()
		{
			newGodStone = new List<ClientGodStone>();
		}

		public void reset()
		{
			ret = 0;
			isSave = 0;
			newGodStone.Clear();
		}

		public void assign(ref GodStoneEnchantSaveRe b)
		{
			ret = b.ret;
			isSave = b.isSave;
			// Elements are copied one by one into this object's own list, so the two objects do
			// not share a list afterwards.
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

		public static GodStoneEnchantSaveRe create()
		{
			GodStoneEnchantSaveRe r = new GodStoneEnchantSaveRe();
			return r;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}

			if (isSave != 0)
			{
				s.marshal1(8).marshal(isSave);
			}

			if (newGodStone != null && newGodStone.Count > 0)
			{
				// 3842 is 0x0F02: 0x0F gives field 3 (0x0F >> 2) with kind 3 (0x0F & 3), matching
				// the reader's case 3, and 0x02 is the element kind.
				s.marshal2(3842).marshalUInt(newGodStone.Count);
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
						isSave = s.unmarshalInt(_t_);
						break;
					}
					case 3:
					{
						int _c_;
						newGodStone.Clear();
						// A field 3 not marked with kind 3 is skipped and the list stays empty.
						if (_t_ != 3) {
							s.unmarshalSkipVar(_t_);
							break;
						}
						_t_ = s.unmarshalUInt1();
						// A sub-kind byte with any bit above the low three set is skipped via
						// unmarshalSkipVarSub instead of being read as a list.
						if (_t_ >> 3 != 0) {
							s.unmarshalSkipVarSub(_t_);
							break;
						}
						_t_ &= 7;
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
