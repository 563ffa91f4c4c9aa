/*
 * A client request naming a stash slot, sent as field 1 when non-zero and read back with the same
 * tag loop the other beans use.
 */
using System;

namespace LanraRel.Bean
{
	//放置道具 (Client->server)
	public class PutStashItem : IBean
	{
		public const int BEAN_TYPE = 58;
				
		public int pIndex;
		//0-9 
		public int pos;
		/// <summary>
		/// There is no range check, so any int is stored and sent.
		/// </summary>
		public PutStashItem(int pos)
		{
			this.pos = pos;
		}
		
		public PutStashItem()
		{
		}
		
		public void reset()
		{
			this.pos = 0;
		}
		
		public void assign(ref PutStashItem b)
		{
			this.pos = b.pos;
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
		/// ver = 256
		/// </summary>
		public int maxSize()
		{
			return 256;
		}
		
		public void init()
		{
		}
				
		// @warning "Don't delete this line"
						
		public static PutStashItem create()
		{
			PutStashItem result = new PutStashItem();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// Slot 0 writes no field at all, and the receiver gets no tag for it.
			if (0 != this.pos)
			{
			os.marshal1(1 << 2 | 0);
			os.marshal(this.pos);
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
				// Tag 0 ends the bean and returns the stream positioned after it.
				case 0: return os;
				case 1:
					this.pos = os.unmarshalInt(type);
					break;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					break;
				// Unknown field numbers are skipped according to their wire type.
				default: os.unmarshalSkipVar(type); break;
				}
			}
		}		
	}
	
}
