/*
 * A request bean with no fields of its own, asking for random friend suggestions. Only pIndex
 * (field 62) and the 0 end tag can be written.
 */
using System;

namespace LanraRel.Bean
{
	//随机加好友
	public class RandomFriend : IBean
	{
		public const int BEAN_TYPE = 236;
				
		public int pIndex;
		public RandomFriend()
		{
		}
		
		public void reset()
		{
		}
		
		public void assign(ref RandomFriend b)
		{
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
			return 64;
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
		/// ver = 1024
		/// </summary>
		public int maxSize()
		{
			return 1024;
		}
		
		public void init()
		{
		}
				
		// @warning "Don't delete this line"
						
		public static RandomFriend create()
		{
			RandomFriend result = new RandomFriend();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// When pIndex is 0, the encoding is just the end tag.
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
				case 62:
					// This uses the same field number 62 that the writer uses.
					this.pIndex = os.unmarshalInt(type);
					break;
				default: os.unmarshalSkipVar(type); break;
				}
			}
		}		
	}
	
}
