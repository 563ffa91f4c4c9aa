/*
 * The server's reply to placing a stash item: the slot, the resulting BagItem and the stash
 * version. The BagItem is owned by this bean; the constructor and assign copy into it, and reset
 * clears it in place. marshal writes the item as a nested bean under field 2 and removes it when
 * it wrote nothing. unmarshal replaces the item with a fresh BagItem through init before filling
 * it.
 */
using System;

namespace LanraRel.Bean
{
	//放置道具返回 (server->client)
	public class PutStashItemRe : IBean
	{
		public const int BEAN_TYPE = 59;
				
		public int pIndex;
		//0-9 
		public int pos;
		/// <summary>
		/// The field is set to an object by the constructors and by init, and marshal calls into it
		/// without a null check.
		/// </summary>
		public BagItem item;
		//道具栏位版本号 
		public int stashVersion;
		/// <summary>
		/// The passed item is copied into a fresh BagItem; a null item leaves it empty.
		/// </summary>
		public PutStashItemRe(int pos, BagItem item, int stashVersion)
		{
			this.pos = pos;
			this.item = BagItem.create();
			if (item != null)
				this.item.assign(ref item);
			this.stashVersion = stashVersion;
		}
		
		public PutStashItemRe()
		{
			this.item = BagItem.create();
		}
		
		public void reset()
		{
			this.pos = 0;
			this.item.reset();
			this.stashVersion = 0;
		}
		
		public void assign(ref PutStashItemRe b)
		{
			this.pos = b.pos;
			// Copies into the existing item instead of sharing b's object.
			this.item.assign(ref b.item);
			this.stashVersion = b.stashVersion;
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
			// A new BagItem is made here, so a reference handed out earlier is not overwritten by
			// the next unmarshal.
			this.item = BagItem.create();
		}
				
		// @warning "Don't delete this line"
						
		public static PutStashItemRe create()
		{
			PutStashItemRe result = new PutStashItemRe();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (0 != this.pos)
			{
			os.marshal1(1 << 2 | 0);
			os.marshal(this.pos);
			}
			int start = os.size();
			// Tag 10 is field 2 with wire type 2, used for a nested bean.
			this.item.marshal(os.marshal1(2 << 2 | 2));
			// Fewer than 3 bytes means only the tag and the item's terminating 0 were written, so
			// the empty item is dropped.
			if (os.size() - start < 3)
				os.resize(start);
			if (0 != this.stashVersion)
			{
			// Field 3 is not used; stashVersion travels as field 4 (tag 16).
			os.marshal1(4 << 2 | 0);
			os.marshal(this.stashVersion);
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
					this.pos = os.unmarshalInt(type);
					break;
				case 2:
					os.unmarshalBean(this.item, type);
					break;
				case 4:
					this.stashVersion = os.unmarshalInt(type);
					break;
				case 62:
					this.pIndex = os.unmarshalInt(type);
					break;
				default: os.unmarshalSkipVar(type); break;
				}
			}
		}		
	}
	
}
