/*
 * Holds a group id and a sold-out flag stored as an int, and converts them to and from an
 * OctetsStream as tagged fields. Fields 1 and 2 and pIndex as field 62 are written when non-zero,
 * followed by a 0 terminator. unmarshal reads them back and skips unknown ids.
 */
using LanraRel.Bean;
using System;

namespace LanraRel.Bean
{
	public class GamblingShopItem : IBean
	{
		public const int BEAN_TYPE = 2147287108; // 0x7FFD0044

		public int pIndex;
		public int groupId;
		/// <summary>
		/// Any non-zero value is written to the stream; zero is left out.
		/// </summary>
		public int isSoldOut;

		public GamblingShopItem(int _groupId_, int _isSoldOut_)
		{
			this.groupId = _groupId_;
			this.isSoldOut = _isSoldOut_;
		}

		public GamblingShopItem()
		{
		}

		public void reset()
		{
			groupId = (0);
			isSoldOut = (0);
		}

		public void assign(ref GamblingShopItem _b_)
		{
			this.groupId = _b_.groupId;
			this.isSoldOut = _b_.isSoldOut;
		}

		public int Type()
		{
			return GamblingShopItem.BEAN_TYPE;
		}

		public int reType()
		{
			return 0;
		}

		public int initSize()
		{
			return 54;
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
		public static LanraRel.Bean.GamblingShopItem create()
		{
			LanraRel.Bean.GamblingShopItem c_ = new GamblingShopItem();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.groupId != 0)
			{
				// Tag 4 is field 1 and tag 8 is field 2, both with wire type 0.
				_os_.marshal1(4).marshal(this.groupId);
			}
			if (this.isSoldOut != 0)
			{
				_os_.marshal1(8).marshal(this.isSoldOut);
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			// The terminator is always written, so even an all-zero item produces one byte.
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// Nothing is reset here; fields missing from the stream keep their prior values.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				// Tag 0 ends the loop and returns the stream positioned after this bean.
				case 0: //结束符
					return _os_;
				case 1: //groupId
					this.groupId = _os_.unmarshalInt(_t_);
					break;
				case 2: //isSoldOut
					this.isSoldOut = _os_.unmarshalInt(_t_);
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
