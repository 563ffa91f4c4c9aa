/*
 * A server reply listing candidate friends as BasicFriendInfo beans. marshal writes the list as
 * field 1 with wire type 3 and sub-type 2, followed by a count and each element. unmarshal
 * replaces the list through init, checks the wire type and sub-type, and creates a fresh
 * BasicFriendInfo for each element.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	//可添加好友信息列表
	public class RandomFriendRe : IBean
	{
		public const int BEAN_TYPE = 237;
				
		public int pIndex;
		//好友基本信息 
		public List<BasicFriendInfo> friendInfos;
		public RandomFriendRe(ICollection<BasicFriendInfo> friendInfos)
		{
			// A new list is made so the caller's collection is not shared; the entries themselves
			// are added as given.
			this.friendInfos = new List<BasicFriendInfo>();
			if (friendInfos != null)
				this.friendInfos.AddRange(friendInfos);
		}
		
		public RandomFriendRe()
		{
			this.friendInfos = new List<BasicFriendInfo>();
		}
		
		public void reset()
		{
			this.friendInfos.Clear();
		}
		
		public void assign(ref RandomFriendRe b)
		{
			this.friendInfos.Clear();
			// A null source list leaves this list empty.
			if (b.friendInfos != null)
				this.friendInfos.AddRange(b.friendInfos);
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
			this.friendInfos = new List<BasicFriendInfo>();
		}
				
		// @warning "Don't delete this line"
						
		public static RandomFriendRe create()
		{
			RandomFriendRe result = new RandomFriendRe();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (this.friendInfos != null && this.friendInfos.Count > 0)
			{
				// Two bytes: tag 7 (field 1, wire type 3) and sub-type 2 for bean elements;
				// (1<<2|3)<<8|2 = 1794.
				os.marshal2((1 << 2 | 3) << 8 | 2);
				os.marshalUInt(this.friendInfos.Count);
				for (int i = 0; i < this.friendInfos.Count; i++)
				{
				os.marshal(this.friendInfos[i]);
				}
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
					this.friendInfos.Clear();
					// On the wrong wire type, the value is skipped and the list stays empty.
					if (type != (3))
					{
						os.unmarshalSkipVar(type);
						break;
					}
					type = os.unmarshalUInt1();
					if (0 != (type >> 3))
					{
						// If the upper sub-type bits are set, the value is some other container
						// form and is skipped.
						os.unmarshalSkipVarSub(type);
						break;
					}
					type &= 0x7;
					int count_ = os.unmarshalUInt();
					// Capped at 65536 to limit the upfront allocation from a large count; all
					// count_ elements are still read.
					this.friendInfos.Capacity = (count_ < (1 << 16) ? count_ : (1 << 16));
					for (; count_ > 0; count_--)
					{
						// Each element is read into its own new bean, so the entries never share
						// an object.
						this.friendInfos.Add(os.unmarshalBeanKV(BasicFriendInfo.create(), type));
					}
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
