/*
 * Holds blankId, productId and shopType plus a pIndex, and moves them through an OctetsStream as a
 * tagged record. marshal writes each nonzero field as a tag byte and its value, then a closing
 * zero byte. unmarshal reads tags until that zero and routes each field index to its member. Zero
 * fields are not written, so on reading they keep whatever value the object already had.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class RandomShopBuyItem : IBean
	{
		public const int BEAN_TYPE = 195;
		public int pIndex = 0;
		public int blankId;
		public int productId;
		public int shopType;

		public RandomShopBuyItem(int blankId, int productId, int shopType)
		{
			this.blankId = blankId;
			this.productId = productId;
			this.shopType = shopType;
		} 


		public RandomShopBuyItem()
		{
		} 




		public void reset()
		{
			blankId = 0;
			productId = 0;
			shopType = 0;
		} 




		public void assign(ref RandomShopBuyItem b)
		{
			blankId = b.blankId;
			productId = b.productId;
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
			return 256;
		} 




		public void init()
		{
		} 




		public static RandomShopBuyItem create()
		{
			RandomShopBuyItem ret = new RandomShopBuyItem();
			return ret;
		} // end of create 




		public OctetsStream marshal(OctetsStream _os_)
		{
			// The tag packs the field index above a two-bit wire type: 1 << 2 | 0 = 4 here, 8 for
			// productId and 12 for shopType. These are the indexes unmarshal matches.
			if(blankId != 0)
			{
				_os_.marshal1(1 << 2 | 0).marshal(blankId);
			} //end of if()
			if(productId != 0)
			{
				_os_.marshal1(2 << 2 | 0).marshal(productId);
			} //end of if()
			if(shopType != 0)
			{
				_os_.marshal1(3 << 2 | 0).marshal(shopType);
			} //end of if()
			if(pIndex != 0)
			{
				// pIndex travels at the fixed index 62, tag 62 << 2 = 248, apart from the data
				// fields.
				_os_.marshal1(62 << 2 | 0).marshal(pIndex);
			} //end of if()
			return _os_.marshal1(0);
		} 




		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			while(true)
			{
				// Tag 8 splits into wire type 8 & 3 = 0 and index 8 >> 2 = 2, so it fills
				// productId.
				int _temp_ = _os_.unmarshalUInt1();
				int _wt_ = _temp_ & ((1 << 2) - 1);
				int _ix_ = _temp_ >> 2;
				switch(_ix_)
				{ 
				case 0:
					return _os_;
				case 1:
				{
					blankId = _os_.unmarshalInt(_wt_);
				}
				break;
				case 2:
				{
					productId = _os_.unmarshalInt(_wt_);
				}
				break;
				case 3:
				{
					shopType = _os_.unmarshalInt(_wt_);
				}
				break;
				case 62:
				{
					pIndex = _os_.unmarshalInt(_wt_);
				}
				break;
				default:
				{
					// Indexes not listed here are skipped by their wire type, so extra fields in
					// the stream do not stop the parse.
					_os_.unmarshalSkipVar(_wt_);
				}
				break;
				} //end of switch
			} //end of while
		} 

	} // end of class RandomShopBuyItem
} // end of namespace
