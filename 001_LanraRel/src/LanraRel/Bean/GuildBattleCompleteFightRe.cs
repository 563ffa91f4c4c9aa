/*
 * Holds a result code plus the same four fields as GuildBattleCompleteFight, using the same field
 * numbers 2 to 5 and the same tag bytes. Here field 1 is the int ret rather than a boolean, as a
 * message of type 2135.
 */
using System;

namespace LanraRel.Bean
{
	public class GuildBattleCompleteFightRe : IBean
	{
		public const int BEAN_TYPE = 2135;
		public int pIndex;
		public int ret;
		public int defendGsId;
		public long defendGuildId;
		public int vaultId;
		public bool isCellar;
		
		public
		GuildBattleCompleteFightRe(int ret,int defendGsId,long defendGuildId,int vaultId,bool isCellar)
		{
			this.ret = ret;
			this.defendGsId = defendGsId;
			this.defendGuildId = defendGuildId;
			this.vaultId = vaultId;
			this.isCellar = isCellar;
		}
		
		public
		GuildBattleCompleteFightRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
			defendGsId = 0;
			defendGuildId = 0L;
			vaultId = 0;
			isCellar = false;
		}
		
		public void assign(ref GuildBattleCompleteFightRe b)
		{
			ret = b.ret;
			defendGsId = b.defendGsId;
			defendGuildId = b.defendGuildId;
			vaultId = b.vaultId;
			isCellar = b.isCellar;
		}
		
		public int Type()
		{
			return 2135;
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
		GuildBattleCompleteFightRe create()
		{
			GuildBattleCompleteFightRe ret = new GuildBattleCompleteFightRe();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (ret != 0)
			{
				os.marshal1(4).marshal(ret);
			}
			if (defendGsId != 0)
			{
				os.marshal1(8).marshal(defendGsId);
			}
			// A zero long is skipped like the ints, so a zero guild id never appears on the wire.
			if (defendGuildId != 0L)
			{
				os.marshal1(12).marshal(defendGuildId);
			}
			if (vaultId != 0)
			{
				os.marshal1(16).marshal(vaultId);
			}
			if (isCellar)
			{
				// isCellar is sent as tag 20 with a literal byte 1, and only when true.
				os.marshal1(20).marshal1(1);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init is empty, so on a reused object any field absent from the stream keeps its old
			// value, including a false isCellar.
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
					
					case 1:
						// int ret
						ret = os.unmarshalInt(type);
						break;
					case 2:
						// int defendGsId
						defendGsId = os.unmarshalInt(type);
						break;
					case 3:
						// long defendGuildId
						defendGuildId = os.unmarshalLong(type);
						break;
					case 4:
						// int vaultId
						vaultId = os.unmarshalInt(type);
						break;
					case 5:
						// bool isCellar
						isCellar = os.unmarshalInt(type) != 0;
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
