/*
 * Request bean, type 2126, whose only encoded field is pIndex. marshal writes pIndex only when it
 * is nonzero and then a closing 0 byte, and unmarshal reads header bytes back until that zero.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * 获得小宝狗期间的所有信息
	 */
	public class GetGuildBattleAll : IBean
	{
		public const int BEAN_TYPE = 2126;

		public int pIndex;

		public GetGuildBattleAll()
		{
		}

		public void reset()
		{
		}
		
		public void assign(ref GetGuildBattleAll b)
		{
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

		public static GetGuildBattleAll create()
		{
			GetGuildBattleAll obj = new GetGuildBattleAll();
			return obj;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);

			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;)
			{
				// Each header byte packs a field id in its upper six bits and a value tag in its
				// low two bits; 248 is 62 << 2 with tag 0, so it decodes as field 62.
				int count = s.unmarshalUInt1();
				int tag = count & 3;
				switch (count >> 2)
				{
				case 0: return s;
				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
				}
			}
		}
	}
}
