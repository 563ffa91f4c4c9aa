/*
 * Holds one int id and pIndex, and writes them to an OctetsStream as tagged fields 1 and 62 with a
 * closing 0 byte. unmarshal reads until that 0 and skips other ids.
 */
using System;
namespace LanraRel.Bean
{
	public class SyncGuildBattleChanges : IBean
	{
		public const int BEAN_TYPE = 2140;
		public int pIndex;
		public int battleId;
		public SyncGuildBattleChanges(int battleId)
		{
			this.battleId = battleId;
		}
		public SyncGuildBattleChanges()
		{
		}
		public void reset()
		{
			this.battleId = 0;
		}
		/// <summary>
		/// Copies battleId only; pIndex stays as it was.
		/// </summary>
		public void assign(ref SyncGuildBattleChanges b)
		{
			this.battleId = b.battleId;
		}
		public int Type()
		{
			return 2140;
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
			return this.pIndex;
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
		public static SyncGuildBattleChanges create()
		{
			return new SyncGuildBattleChanges();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.battleId != 0)
			{
				// 4 is field id 1 with kind 0, and a zero battleId is not written at all.
				s.marshal1(4).marshal(this.battleId);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty, so a reused object keeps its battleId if field 1 is missing.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				int num3 = num >> 2;
				switch (num3)
				{
				case 0:
					break;
				case 1:
					this.battleId = s.unmarshalInt(num2);
					continue;
				default:
					if (num3 != 62)
					{
						// Any id except 1 and 62 is passed over, so unknown fields are tolerated.
						s.unmarshalSkipVar(num2);
						continue;
					}
					this.pIndex = s.unmarshalInt(num2);
					continue;
				}
				break;
			}
			return s;
		}
	}
}
