/*
 * Holds a free-use count, a remaining cooldown in milliseconds and a shop type, and converts them
 * to and from an OctetsStream as tagged fields. marshal writes only non-zero values, then a 0
 * terminator. unmarshal reads fields until that terminator and skips unknown ids.
 */
using LanraRel.Bean;
using System;

namespace LanraRel.Bean
{
	public class FreeCountInfo : IBean
	{
		public const int BEAN_TYPE = 22229; // 0x56D5

		public int pIndex;
		public int freeCount;
		public long restCdTimeMs;
		public int shopType;

		public FreeCountInfo(int _freeCount_, long _restCdTimeMs_, int _shopType_)
		{
			this.freeCount = _freeCount_;
			this.restCdTimeMs = _restCdTimeMs_;
			this.shopType = _shopType_;
		}

		public FreeCountInfo()
		{
		}

		public void reset()
		{
			freeCount = (0);
			restCdTimeMs = (0L);
			shopType = (0);
		}

		public void assign(ref FreeCountInfo _b_)
		{
			this.freeCount = _b_.freeCount;
			this.restCdTimeMs = _b_.restCdTimeMs;
			this.shopType = _b_.shopType;
		}

		public int Type()
		{
			return FreeCountInfo.BEAN_TYPE;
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

		/// <summary>
		/// Does nothing for this bean, so unmarshal leaves in place any field that the stream
		/// omits, zeros included.
		/// </summary>
		public void init()
		{
			
		}
		public static LanraRel.Bean.FreeCountInfo create()
		{
			LanraRel.Bean.FreeCountInfo c_ = new FreeCountInfo();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.freeCount != 0)
			{
				_os_.marshal1(4).marshal(this.freeCount);
			}
			if (this.restCdTimeMs != 0L)
			{
				// Tag 8 is field 2 with wire type 0; case 2 reads it back with unmarshalLong
				// because restCdTimeMs is a long.
				_os_.marshal1(8).marshal(this.restCdTimeMs);
			}
			if (this.shopType != 0)
			{
				// Tag 16 is field 4, matched by case 4. No field 3 is written or read by this
				// bean, so a field 3 in the stream falls to the default skip.
				_os_.marshal1(16).marshal(this.shopType);
			}
			if (this.pIndex != 0)
			{
				// 248 >> 2 is 62, the field number that every bean in this set uses for pIndex.
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //freeCount
					this.freeCount = _os_.unmarshalInt(_t_);
					break;
				case 2: //restCdTimeMs
					this.restCdTimeMs = _os_.unmarshalLong(_t_);
					break;
				case 4: //shopType
					this.shopType = _os_.unmarshalInt(_t_);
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
