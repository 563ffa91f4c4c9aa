/*
 * A server reply carrying one stage id, sent as field 1 when non-zero, along with the shared
 * pIndex field 62 and the closing 0 tag.
 */
using System;

namespace LanraRel.Bean
{
	//获取随机副本信息 (server->client)
	public class RandomActivityStageRe : IBean
	{
		public const int BEAN_TYPE = 96;
				
		public int pIndex;
		//副本Id 
		public int stageId;
		public RandomActivityStageRe(int stageId)
		{
			this.stageId = stageId;
		}
		
		public RandomActivityStageRe()
		{
		}
		
		public void reset()
		{
			// pIndex is left as it is.
			this.stageId = 0;
		}
		
		public void assign(ref RandomActivityStageRe b)
		{
			this.stageId = b.stageId;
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
						
		public static RandomActivityStageRe create()
		{
			RandomActivityStageRe result = new RandomActivityStageRe();
			return result;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// A stage id of 0 is not written, so the receiver gets no field 1 tag.
			if (0 != this.stageId)
			{
			os.marshal1(1 << 2 | 0);
			os.marshal(this.stageId);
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
					// unmarshalInt is given the wire type from the tag, so it decodes the value
					// the way it was written.
					this.stageId = os.unmarshalInt(type);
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
