/*
 * Request bean, type 2142, that asks for one battle by battleId. marshal writes battleId as field
 * 1 and pIndex as field 62, each only when nonzero, then a 0 terminator; unmarshal reads header
 * bytes until that terminator and skips unknown field ids.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 获得每一个战斗录像
	 */
	public class GetGuildBattleDetailInfo : IBean
	{
		public const int BEAN_TYPE = 2142;

		public int pIndex;
		public int battleId;

		/// <summary>
		/// Sets only battleId; pIndex stays 0 until setPIndex is called.
		/// </summary>
		public GetGuildBattleDetailInfo(int battleId)
		{
			this.battleId = battleId;
		}
		
		public GetGuildBattleDetailInfo()
		{
		}

		public void reset()
		{
			battleId = 0;
		}
		
		public void assign(ref GetGuildBattleDetailInfo b)
		{
			battleId = b.battleId;
		}

		public int Type()
		{
			return BEAN_TYPE;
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

		public static GetGuildBattleDetailInfo create()
		{
			GetGuildBattleDetailInfo obj = new GetGuildBattleDetailInfo();
			return obj;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Header 4 is field 1 shifted left by two with tag 0, matching case 1 in unmarshal; a
			// zero battleId is not written.
			if (battleId != 0)
				s.marshal1(4).marshal(battleId);

			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);

			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				int count = s.unmarshalUInt1();
				int tag = count & 3;
				switch (count >> 2)
				{
				case 0: return s;
				case 1: battleId = s.unmarshalInt(tag); break;
				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
				}
			}
		}
	}
}
