/*
 * Holds a result code and two ints, buffTomorrow and buffCD, as a message of type 2131. Each is
 * sent as a wire-type-0 field only when non-zero, followed by pIndex and a zero end byte.
 */
using System;

namespace LanraRel.Bean
{
	public class GuildBattleAddBuffRe : IBean
	{
		public const int BEAN_TYPE = 2131;
		public int pIndex;
		public int ret;
		public int buffTomorrow;
		public int buffCD;
		
		public
		GuildBattleAddBuffRe(int ret,int buffTomorrow,int buffCD)
		{
			this.ret = ret;
			this.buffTomorrow = buffTomorrow;
			this.buffCD = buffCD;
		}
		
		public
		GuildBattleAddBuffRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
			buffTomorrow = 0;
			buffCD = 0;
		}
		
		public void assign(ref GuildBattleAddBuffRe b)
		{
			ret = b.ret;
			buffTomorrow = b.buffTomorrow;
			buffCD = b.buffCD;
		}
		
		public int Type()
		{
			return 2131;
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
		GuildBattleAddBuffRe create()
		{
			GuildBattleAddBuffRe ret = new GuildBattleAddBuffRe();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// Tags 4, 8 and 12 are fields 1, 2 and 3 shifted left by two, with wire type 0. For
			// example, 12 >> 2 gives case 3, which is buffCD.
			if (ret != 0)
			{
				os.marshal1(4).marshal(ret);
			}
			if (buffTomorrow != 0)
			{
				os.marshal1(8).marshal(buffTomorrow);
			}
			if (buffCD != 0)
			{
				os.marshal1(12).marshal(buffCD);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init is empty, so decoding into a reused object leaves fields missing from the
			// stream at their previous values.
			init();
			
			for (;;)
			{
				int iv = os.unmarshalUInt1();
				// The low two bits of the tag tell unmarshalInt how the value was encoded. The
				// remaining bits select the field.
				int type = iv & 3;
				
				switch (iv >> 2)
				{
					case 0:
						// eof
						return os;
					
					case 1:
						// int ret
						ret = os.unmarshalInt(type);
						break;
					case 2:
						// int buffTomorrow
						buffTomorrow = os.unmarshalInt(type);
						break;
					case 3:
						// int buffCD
						buffCD = os.unmarshalInt(type);
						break;
					case 62:
						pIndex = os.unmarshalInt(type);
						break;
					
					default:
						os.unmarshalSkipVar(type);
						break;
				}
			}
		}
		
		
	}
}
