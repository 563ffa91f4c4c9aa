/*
 * Holds the outcome of a guild battle fight as a message of type 2134, with two flags and three
 * ids. Booleans are written only when true, as a tag followed by the byte 1, and read back as true
 * for any non-zero value. The ints and the long go out only when non-zero, each under its own
 * field number, 1 to 5.
 */
using System;

namespace LanraRel.Bean
{
	public class GuildBattleCompleteFight : IBean
	{
		public const int BEAN_TYPE = 2134;
		public int pIndex;
		public bool isSuccess;
		public int defendGsId;
		public long defendGuildId;
		public int vaultId;
		public bool isCellar;
		
		public
		GuildBattleCompleteFight(bool isSuccess,int defendGsId,long defendGuildId,int vaultId,bool isCellar)
		{
			this.isSuccess = isSuccess;
			this.defendGsId = defendGsId;
			this.defendGuildId = defendGuildId;
			this.vaultId = vaultId;
			this.isCellar = isCellar;
		}
		
		public
		GuildBattleCompleteFight()
		{
		}
		
		public void reset()
		{
			isSuccess = false;
			defendGsId = 0;
			defendGuildId = 0L;
			vaultId = 0;
			isCellar = false;
		}
		
		public void assign(ref GuildBattleCompleteFight b)
		{
			isSuccess = b.isSuccess;
			defendGsId = b.defendGsId;
			defendGuildId = b.defendGuildId;
			vaultId = b.vaultId;
			isCellar = b.isCellar;
		}
		
		public int Type()
		{
			return 2134;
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
		GuildBattleCompleteFight create()
		{
			GuildBattleCompleteFight ret = new GuildBattleCompleteFight();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			if (isSuccess)
			{
				// Tag 4 is field 1 with wire type 0, and the byte 1 after it is the whole value.
				os.marshal1(4).marshal1(1);
			}
			if (defendGsId != 0)
			{
				os.marshal1(8).marshal(defendGsId);
			}
			if (defendGuildId != 0L)
			{
				// defendGuildId is a long under tag 12 (field 3) and is read back with
				// unmarshalLong.
				os.marshal1(12).marshal(defendGuildId);
			}
			if (vaultId != 0)
			{
				os.marshal1(16).marshal(vaultId);
			}
			if (isCellar)
			{
				// Tag 20 is field 5 shifted left by two.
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
			// init is empty, and marshal never sends a false flag. So decoding into a reused
			// object that already holds true leaves that true in place.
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
						// bool isSuccess
						isSuccess = os.unmarshalInt(type) != 0;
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
