/*
 * Holds a result code, an item id, a new group id and a blank id, and converts them to and from an
 * OctetsStream as tagged fields. marshal writes fields 1 to 4 in order, then pIndex as field 62,
 * then a 0 terminator, leaving out zero values. unmarshal maps each tag back by field number and
 * skips unknown ids.
 */
using LanraRel.Bean;
using System;

namespace LanraRel.Bean
{
	public class GamblingShopBuyItemRe : IBean
	{
		public const int BEAN_TYPE = 200; // 0xC8

		public int pIndex;
		public int ret;
		public int itemId;
		public int newGroupId;
		public int blankId;

		public GamblingShopBuyItemRe(int _ret_, int _itemId_, int _newGroupId_, int _blankId_)
		{
			this.ret = _ret_;
			this.itemId = _itemId_;
			this.newGroupId = _newGroupId_;
			this.blankId = _blankId_;
		}

		public GamblingShopBuyItemRe()
		{
		}

		public void reset()
		{
			ret = (0);
			itemId = (0);
			newGroupId = (0);
			blankId = (0);
		}

		public void assign(ref GamblingShopBuyItemRe _b_)
		{
			// pIndex is not copied by assign.
			this.ret = _b_.ret;
			this.itemId = _b_.itemId;
			this.newGroupId = _b_.newGroupId;
			this.blankId = _b_.blankId;
		}

		public int Type()
		{
			return GamblingShopBuyItemRe.BEAN_TYPE;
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
			
		}
		public static LanraRel.Bean.GamblingShopBuyItemRe create()
		{
			LanraRel.Bean.GamblingShopBuyItemRe c_ = new GamblingShopBuyItemRe();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.ret != 0)
			{
				// Tags 4, 8, 12 and 16 are fields 1 to 4, each with wire type 0; the tag byte
				// holds field << 2 | wire type.
				_os_.marshal1(4).marshal(this.ret);
			}
			if (this.itemId != 0)
			{
				_os_.marshal1(8).marshal(this.itemId);
			}
			if (this.newGroupId != 0)
			{
				_os_.marshal1(12).marshal(this.newGroupId);
			}
			// A zero blankId is not written, so the reader cannot tell it apart from a blankId
			// that was never set.
			if (this.blankId != 0)
			{
				_os_.marshal1(16).marshal(this.blankId);
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init does nothing here, so unmarshal into a reused object keeps any field the stream
			// omits.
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
				case 2: //itemId
					this.itemId = _os_.unmarshalInt(_t_);
					break;
				case 3: //newGroupId
					this.newGroupId = _os_.unmarshalInt(_t_);
					break;
				case 4: //blankId
					this.blankId = _os_.unmarshalInt(_t_);
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					// An unknown field id is skipped according to its wire type _t_, and reading
					// goes on to the next tag.
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
