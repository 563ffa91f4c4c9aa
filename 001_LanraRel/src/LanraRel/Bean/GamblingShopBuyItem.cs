/*
 * Holds one blank id and converts it to and from an OctetsStream as tagged fields: field 1, then
 * pIndex as field 62, then a 0 terminator. Zero values are not written.
 */
using LanraRel.Bean;
using System;

namespace LanraRel.Bean
{
	public class GamblingShopBuyItem : IBean
	{
		public const int BEAN_TYPE = 199; // 0xC7

		public int pIndex;
		public int blankId;

		public GamblingShopBuyItem(int _blankId_)
		{
			this.blankId = _blankId_;
		}

		public GamblingShopBuyItem()
		{
		}

		public void reset()
		{
			blankId = (0);
		}

		public void assign(ref GamblingShopBuyItem _b_)
		{
			this.blankId = _b_.blankId;
		}

		public int Type()
		{
			return GamblingShopBuyItem.BEAN_TYPE;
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
		public static LanraRel.Bean.GamblingShopBuyItem create()
		{
			LanraRel.Bean.GamblingShopBuyItem c_ = new GamblingShopBuyItem();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			// Tag 4 is field 1 with wire type 0, matched by case 1 in unmarshal.
			if (this.blankId != 0)
			{
				_os_.marshal1(4).marshal(this.blankId);
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			// The 0 byte ends the bean; unmarshal returns when it reads a tag whose field number
			// is 0.
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init is empty, so a field missing from the stream keeps whatever value it held
			// before.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //blankId
					this.blankId = _os_.unmarshalInt(_t_);
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					// Ids not handled here are skipped using their wire type, which lets a stream
					// carry fields this bean does not know.
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
