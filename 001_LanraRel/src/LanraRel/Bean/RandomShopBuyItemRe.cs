/*
 * Holds ret, shopType and blankId plus a pIndex, and moves them through an OctetsStream in the
 * same tagged layout as the other beans here. Each nonzero field gets one tag byte and its value,
 * and a zero byte closes the record. unmarshal dispatches on the field index until it meets that
 * zero.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RandomShopBuyItemRe : IBean
	{
		public const int BEAN_TYPE = 196;
		public int pIndex = 0;
		public int ret;
		public int shopType;
		public int blankId;

		public RandomShopBuyItemRe(int ret, int shopType, int blankId)
		{
			this.ret = ret;
			this.shopType = shopType;
			this.blankId = blankId;
		} 


		public RandomShopBuyItemRe()
		{
		} 




		public void reset()
		{
			ret = 0;
			shopType = 0;
			blankId = 0;
		} 




		public void assign(ref RandomShopBuyItemRe b)
		{
			ret = b.ret;
			shopType = b.shopType;
			blankId = b.blankId;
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
		} 




		public static RandomShopBuyItemRe create()
		{
			RandomShopBuyItemRe ret = new RandomShopBuyItemRe();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			// ret uses index 1 (tag 4), shopType index 2 (tag 8) and blankId index 3 (tag 12).
			// These differ from RandomShopBuyItem, where shopType is index 3, so each class must
			// be read with its own unmarshal.
			if(ret != 0)
			{
				_os_.marshal1(1 << 2 | 0).marshal(ret);
			} //end of if()
			if(shopType != 0)
			{
				_os_.marshal1(2 << 2 | 0).marshal(shopType);
			} //end of if()
			if(blankId != 0)
			{
				_os_.marshal1(3 << 2 | 0).marshal(blankId);
			} //end of if()
			if(pIndex != 0)
			{
				// pIndex uses index 62, tag 248, and is left out when zero.
				_os_.marshal1(62 << 2 | 0).marshal(pIndex);
			} //end of if()
			return _os_.marshal1(0);
		} 




		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			while(true)
			{
				int _temp_ = _os_.unmarshalUInt1();
				int _wt_ = _temp_ & ((1 << 2) - 1);
				int _ix_ = _temp_ >> 2;
				switch(_ix_)
				{ 
				case 0:
					// A tag whose index is 0 ends the record whatever its low bits hold. Fields
					// absent before it keep their earlier values.
					return _os_;
				case 1:
				{
					ret = _os_.unmarshalInt(_wt_);
				}
				break;
				case 2:
				{
					shopType = _os_.unmarshalInt(_wt_);
				}
				break;
				case 3:
				{
					blankId = _os_.unmarshalInt(_wt_);
				}
				break;
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RandomShopBuyItemRe
} // end of namespace
