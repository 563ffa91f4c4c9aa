/*
 * A message of type 2130 with no payload besides pIndex. Its wire form is at most the field-62
 * entry plus the zero end byte.
 */
using System;

namespace LanraRel.Bean
{
	public class GuildBattleAddBuff : IBean
	{
		public const int BEAN_TYPE = 2130;
		public int pIndex;
		
		public
		GuildBattleAddBuff()
		{
		}
		
		public void reset()
		{
		}
		
		public void assign(ref GuildBattleAddBuff b)
		{
		}
		
		public int Type()
		{
			return 2130;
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
			return 1024;
		}
		
		public void init()
		{
		}
		
		public static
		GuildBattleAddBuff create()
		{
			GuildBattleAddBuff ret = new GuildBattleAddBuff();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// When pIndex is 0, the whole message is the single end byte 0.
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			
			for (;;)
			{
				int iv = os.unmarshalUInt1();
				int type = iv & 3;
				
				switch (iv >> 2)
				{
					case 0:
						// eof
						return os;
					
					case 62:
						pIndex = os.unmarshalInt(type);
						break;
					
					default:
						// Every field other than 62 is skipped, so extra fields from a sender
						// decode without error.
						os.unmarshalSkipVar(type);
						break;
				}
			}
		}
		
		
	}
}
