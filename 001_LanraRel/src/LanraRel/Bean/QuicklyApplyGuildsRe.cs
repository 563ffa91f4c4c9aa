/*
 * The server's reply to the one-key guild war sign-up, made of a long result code and the guild
 * name. Both are sent only when non-zero or non-empty. The reader decodes the code with
 * unmarshalLong and the name with unmarshalString, using the same tag loop as the other beans.
 */
using System;

namespace LanraRel.Bean
{
	//一键报名公会战 Re
	public class QuicklyApplyGuildsRe : IBean
	{
		public const int BEAN_TYPE = 310;
				
		public int pIndex;
		//结果 -1： 找不到工会 -2： 报名失败 -3： 上一场报名或运行已截至 
		public long ret;
		//报名公会名称 
		public string guildName;
		public QuicklyApplyGuildsRe(long ret, string guildName)
		{
			this.ret = ret;
			// Null is stored as empty so that marshal's Length check cannot throw.
			this.guildName = guildName == null ? string.Empty : guildName;
		}
		
		public QuicklyApplyGuildsRe()
		{
			this.guildName = string.Empty;
		}
		
		public void reset()
		{
			this.ret = 0L;
			// pIndex is not cleared here.
			this.guildName = string.Empty;
		}
		
		public void assign(ref QuicklyApplyGuildsRe b)
		{
			this.ret = b.ret;
			this.guildName = b.guildName == null ? string.Empty : b.guildName;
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
			this.guildName = string.Empty;
		}
				
		// @warning "Don't delete this line"
						
		public static QuicklyApplyGuildsRe create()
		{
			QuicklyApplyGuildsRe result = new QuicklyApplyGuildsRe();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (0 != this.ret)
			{
			os.marshal1(1 << 2 | 0);
			// ret is a long, so the long overload of marshal is chosen, and the reader has to
			// match it with unmarshalLong.
			os.marshal(this.ret);
			}
			if (this.guildName.Length > 0)
			{
			// Tag 9 is field 2 with wire type 1, used for a string.
			os.marshal1(2 << 2 | 1);
			os.marshal(this.guildName);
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
					// Read as a long to match the long written under field 1.
					this.ret = os.unmarshalLong(type);
					break;
				case 2:
					this.guildName = os.unmarshalString(type);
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
