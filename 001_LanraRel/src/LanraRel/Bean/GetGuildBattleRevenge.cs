/*
 * Request bean of type 2114 whose only serialized field is pIndex. marshal writes pIndex when it
 * is non-zero and closes with a zero byte, and unmarshal reads tagged fields back until it reaches
 * that byte.
 */
using System;
namespace LanraRel.Bean
{
	public class GetGuildBattleRevenge : IBean
	{
		public const int BEAN_TYPE = 2114;
		public int pIndex;
		public GetGuildBattleRevenge()
		{
		}
		public void reset()
		{
		}
		public void assign(ref GetGuildBattleRevenge b)
		{
		}
		public int Type()
		{
			return 2114;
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
		public static GetGuildBattleRevenge create()
		{
			return new GetGuildBattleRevenge();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				// Each header byte splits into a tag (num >> 2) and a two-bit kind (num & 3). The
				// 248 that marshal writes is tag 62, tag 0 ends the bean, and any other tag is
				// skipped according to its kind.
				switch (num >> 2)
				{
				case 0:
					return s;
				case 62:
					this.pIndex = s.unmarshalInt(num2);
					break;
				default:
					s.unmarshalSkipVar(num2);
					break;
				}
			}
		}
	}
}
