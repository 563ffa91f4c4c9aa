/*
 * Request bean of type 2122 with no payload beyond pIndex. marshal writes pIndex under tag 62 only
 * when it is non-zero, then a zero end byte.
 */
using System;
namespace LanraRel.Bean
{
	public class GetGuildDefendRole : IBean
	{
		public const int BEAN_TYPE = 2122;
		public int pIndex;
		public GetGuildDefendRole()
		{
		}
		public void reset()
		{
		}
		public void assign(ref GetGuildDefendRole b)
		{
		}
		public int Type()
		{
			return 2122;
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
		public static GetGuildDefendRole create()
		{
			return new GetGuildDefendRole();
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
			// init and reset do nothing here, so if tag 62 is absent, pIndex keeps its previous
			// value. Unknown tags are skipped according to their two-bit kind.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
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
