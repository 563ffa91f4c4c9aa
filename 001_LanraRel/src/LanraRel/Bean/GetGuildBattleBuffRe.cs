/*
 * Reply bean, type 2129, carrying ret, buffTomorrow and buffCD as fields 1, 2 and 3, plus pIndex
 * as field 62. Each is a plain int, so marshal emits a one-byte header and the value for each
 * nonzero field, and unmarshal reads them back until the 0 terminator.
 */
using System;

namespace LanraRel.Bean
{
	/*
	 * buff消耗品
	 */
	public class GetGuildBattleBuffRe : IBean
	{
		public const int BEAN_TYPE = 2129;

		public int pIndex;
		public int ret;
		public int buffTomorrow;
		public int buffCD;

		/// <summary>
		/// Sets the three payload fields; pIndex stays 0 until setPIndex is called.
		/// </summary>
		public GetGuildBattleBuffRe(int ret, int buffTomorrow, int buffCD)
		{
			this.ret = ret;
			this.buffTomorrow = buffTomorrow;
			this.buffCD = buffCD;
		}
		
		public GetGuildBattleBuffRe()
		{
		}

		/// <summary>
		/// reset and assign work only on the three payload fields; pIndex is neither cleared nor
		/// copied.
		/// </summary>
		public void reset()
		{
			ret = 0;
			buffTomorrow = 0;
			buffCD = 0;
		}
		
		public void assign(ref GetGuildBattleBuffRe b)
		{
			ret = b.ret;
			buffTomorrow = b.buffTomorrow;
			buffCD = b.buffCD;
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

		public static GetGuildBattleBuffRe create()
		{
			GetGuildBattleBuffRe obj = new GetGuildBattleBuffRe();
			return obj;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Headers 4, 8 and 12 are field ids 1, 2 and 3 shifted left by two with tag 0,
			// matching cases 1 to 3 in unmarshal; a zero value is not written.
			if (ret != 0)
				s.marshal1(4).marshal(ret);

			if (buffTomorrow != 0)
				s.marshal1(8).marshal(buffTomorrow);

			if (buffCD != 0)
				s.marshal1(12).marshal(buffCD);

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
				case 1: ret = s.unmarshalInt(tag); break;
				case 2: buffTomorrow = s.unmarshalInt(tag); break;
				case 3: buffCD = s.unmarshalInt(tag); break;
				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
				}
			}
		}
	}
}
