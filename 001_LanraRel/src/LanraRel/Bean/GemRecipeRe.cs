/*
 * Holds a result code and a list of produced DropItemInfo entries, and converts them to and from
 * an OctetsStream as tagged fields. ret is field 1 and products is field 2, each written only when
 * non-zero or non-empty, then pIndex as field 62 and a 0 terminator. unmarshal makes each product
 * with DropItemInfo.create, fills it through unmarshalBeanKV, and skips unknown ids.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class GemRecipeRe : IBean
	{
		public const int BEAN_TYPE = 121203; // 0x1D973

		public int pIndex;
		public int ret;
		public List<DropItemInfo> products;

		public GemRecipeRe(int _ret_, ICollection<DropItemInfo> _products_)
		{
			this.ret = _ret_;
			// Copies the given products into a new list, so the caller's collection stays
			// separate; null gives an empty list.
			this.products = new List<DropItemInfo>();
			if (_products_ != null)
				this.products.AddRange(_products_);
		}

		public GemRecipeRe()
		{
			this.products = new List<DropItemInfo>();
		}

		public void reset()
		{
			ret = (0);
			products.Clear();
		}

		public void assign(ref GemRecipeRe _b_)
		{
			this.ret = _b_.ret;
			// Copies references, so both beans share the same DropItemInfo objects; pIndex is not
			// copied.
			this.products.Clear();
			if (_b_.products != null)
				this.products.AddRange(_b_.products);
		}

		public int Type()
		{
			return GemRecipeRe.BEAN_TYPE;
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
			products = new List<DropItemInfo>();
			
		}
		public static LanraRel.Bean.GemRecipeRe create()
		{
			LanraRel.Bean.GemRecipeRe c_ = new GemRecipeRe();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.ret != 0)
			{
				_os_.marshal1(4).marshal(this.ret);
			}
			if (this.products != null && this.products.Count > 0)
			{
				// 2818 is 0x0B02: 0x0B gives field 2 (0x0B >> 2) with wire type 3, and sub-byte 2
				// marks bean elements.
				_os_.marshal2(2818).marshalUInt(this.products.Count);
				for (int i_ = 0; i_ < products.Count; i_++)
				{
					_os_.marshal(this.products[i_]);
				}
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init replaces products; ret and pIndex are left as they were if absent from the
			// stream.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //ret
					this.ret = _os_.unmarshalInt(_t_);
					break;
				case 2: //products
					this.products.Clear();
					// Products sent under a wire type other than 3 are skipped, and the list stays
					// empty.
					if (_t_ != 3)
						_os_.unmarshalSkipVar(_t_);
					else
					{
						_t_ = _os_.unmarshalUInt1();
						if ((_t_ >> 3) != 0)
							_os_.unmarshalSkipVarSub(_t_);
						else
						{
							_t_ &= 7;
							int _i_ = _os_.unmarshalUInt();
							// The cap of 65536 applies only to preallocation; every counted
							// product is still read.
							products.Capacity = _i_ < 65536 ? _i_ : 65536;
							for (; _i_ > 0; _i_--)
								products.Add(
_os_.unmarshalBeanKV(LanraRel.Bean.DropItemInfo.create(), _t_)
								);
						}
					}
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					// Unknown field ids are skipped according to their wire type.
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
