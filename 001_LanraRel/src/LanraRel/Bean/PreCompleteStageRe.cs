/*
 * A server reply carrying a single result code. The code is written as field 1 only when non-zero,
 * together with the shared field 62, and is read back by a tag loop that stops at a 0 tag and
 * skips unknown fields.
 */
using System;

namespace LanraRel.Bean
{
	//预先通关关卡(server->client )
	public class PreCompleteStageRe : IBean
	{
		public const int BEAN_TYPE = 107;
				
		public int pIndex;
		//返回结果 
		public int ret;
		public PreCompleteStageRe(int ret)
		{
			this.ret = ret;
		}
		
		public PreCompleteStageRe()
		{
		}
		
		public void reset()
		{
			// Only ret is cleared; pIndex keeps its value.
			this.ret = 0;
		}
		
		public void assign(ref PreCompleteStageRe b)
		{
			this.ret = b.ret;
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
						
		public static PreCompleteStageRe create()
		{
			PreCompleteStageRe result = new PreCompleteStageRe();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (0 != this.ret)
			{
			// Tag 4 is field 1 with wire type 0.
			os.marshal1(1 << 2 | 0);
			os.marshal(this.ret);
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
				// The field number is the tag shifted right by two, and 0 marks the end of this
				// bean.
				switch (tag >> 2)
				{
				case 0: return os;
				case 1:
					this.ret = os.unmarshalInt(type);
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
