/*
 * One candidate friend, made of a long id, a level and a name. These are sent as fields 1, 3 and 5
 * when non-zero or non-empty and are read back by the tag loop, which decodes field 1 as a long.
 */
using System;

namespace LanraRel.Bean
{
	//可添加好友信息//一定的条件
	public class RandomFriendInfo : IBean
	{
		public const int BEAN_TYPE = 238;
				
		public int pIndex;
		//rid 
		public long rid;
		//等级 
		public int level;
		//名称 
		public string name;
		public RandomFriendInfo(long rid, int level, string name)
		{
			this.rid = rid;
			this.level = level;
			// Null becomes empty so that marshal's Length check never sees null.
			this.name = name == null ? string.Empty : name;
		}
		
		public RandomFriendInfo()
		{
			this.name = string.Empty;
		}
		
		public void reset()
		{
			this.rid = 0L;
			this.level = 0;
			this.name = string.Empty;
		}
		
		public void assign(ref RandomFriendInfo b)
		{
			this.rid = b.rid;
			this.level = b.level;
			this.name = b.name == null ? string.Empty : b.name;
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
			// init restores only name; it runs at the start of unmarshal.
			this.name = string.Empty;
		}
				
		// @warning "Don't delete this line"
						
		public static RandomFriendInfo create()
		{
			RandomFriendInfo result = new RandomFriendInfo();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (0 != this.rid)
			{
			os.marshal1(1 << 2 | 0);
			// rid is a long, so the long overload is used, and the reader uses unmarshalLong to
			// match.
			os.marshal(this.rid);
			}
			if (0 != this.level)
			{
			os.marshal1(3 << 2 | 0);
			os.marshal(this.level);
			}
			if (this.name.Length > 0)
			{
			// Tag 21 is field 5 with wire type 1, used for a string.
			os.marshal1(5 << 2 | 1);
			os.marshal(this.name);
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
					this.rid = os.unmarshalLong(type);
					break;
				case 3:
					this.level = os.unmarshalInt(type);
					break;
				case 5:
					// The string is decoded using the wire type taken from the tag.
					this.name = os.unmarshalString(type);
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
