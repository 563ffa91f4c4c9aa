/*
 * Describes one attribute shown for a random card roll: its quality, attribute id, value and a
 * flag, all stored as integers. Each is written under its own field number (1, 4, 5 and 6) when
 * non-zero and is read back by the shared tag loop.
 */
using System;

namespace LanraRel.Bean
{
	//随机属性显示 
	public class RandomAttrValue : IBean
	{
		public const int BEAN_TYPE = 2147287091;
				
		public int pIndex;
		//品阶 
		public int quality;
		//属性 
		public int attrId;
		//属性值 
		public int attrValue;
		//是否随机制卡属性 
		public int isRecastingAttr;
		public RandomAttrValue(int quality, int attrId, int attrValue, int isRecastingAttr)
		{
			this.quality = quality;
			this.attrId = attrId;
			this.attrValue = attrValue;
			this.isRecastingAttr = isRecastingAttr;
		}
		
		public RandomAttrValue()
		{
		}
		
		public void reset()
		{
			this.quality = 0;
			this.attrId = 0;
			this.attrValue = 0;
			this.isRecastingAttr = 0;
		}
		
		public void assign(ref RandomAttrValue b)
		{
			this.quality = b.quality;
			this.attrId = b.attrId;
			this.attrValue = b.attrValue;
			this.isRecastingAttr = b.isRecastingAttr;
		}

		public int Type()
		{
			return BEAN_TYPE;
		}
		
		/// <summary>
		/// ver = 0
		/// </summary>
		public int reType()
		{
			return 0;
		}
		
		/// <summary>
		/// 初始化的大小,不能小于0
		/// ver = 0
		/// </summary>
		public int initSize()
		{
			return 16;
		}
		
		public int getPIndex()
		{
			return this.pIndex;
		}
		
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		
		/// <summary>
		/// 最大大小
		/// ver = 65536
		/// </summary>
		public int maxSize()
		{
			// This bean reports a larger maximum size than the other beans here, while its
			// initSize is only 16.
			return 65536;
		}
		
		public void init()
		{
		}
				
		// @warning "Don't delete this line"
						
		public static RandomAttrValue create()
		{
			RandomAttrValue result = new RandomAttrValue();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (0 != this.quality)
			{
			os.marshal1(1 << 2 | 0);
			os.marshal(this.quality);
			}
			if (0 != this.attrId)
			{
			// Fields 2 and 3 are not used; attrId travels as field 4 (tag 16).
			os.marshal1(4 << 2 | 0);
			os.marshal(this.attrId);
			}
			if (0 != this.attrValue)
			{
			os.marshal1(5 << 2 | 0);
			os.marshal(this.attrValue);
			}
			// isRecastingAttr is an int rather than a bool, so any non-zero value is sent
			// unchanged.
			if (0 != this.isRecastingAttr)
			{
			os.marshal1(6 << 2 | 0);
			os.marshal(this.isRecastingAttr);
			}
			if (0 != this.pIndex)
			{
				os.marshal1(62 << 2 | 0);
				os.marshal(this.pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (; ;)
			{
				int tag = os.unmarshalUInt1();
				int type = tag & 0x03;
				switch (tag >> 2)
				{
				case 0: return os;
				case 1:
					this.quality = os.unmarshalInt(type);
					break;
				case 4:
					this.attrId = os.unmarshalInt(type);
					break;
				case 5:
					this.attrValue = os.unmarshalInt(type);
					break;
				case 6:
					// The integer is stored as read, with no conversion to 0 or 1.
					this.isRecastingAttr = os.unmarshalInt(type);
					break;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					break;
				// Unknown fields, including numbers 2 and 3, land here and are skipped.
				default: os.unmarshalSkipVar(type); break;
				}
			}
		}		
	}
	
}
