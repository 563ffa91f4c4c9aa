/*
 * Reply bean, type 2104, returning a result code and a list of GuildBattleShowInfo entries. Both
 * constructors and init() create the list. marshal sends it only when it is non-empty, as header
 * bytes 0x0B and 0x02, a count and each element, and unmarshal rebuilds it from that layout and
 * skips any other encoding.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/*
	 * 获得小宝狗期间的挑战对手回应
	 */
	public class GetGuildBattleChallengersRe : IBean
	{
		public const int BEAN_TYPE = 2104;

		public int pIndex;
		public int ret;
		public List<GuildBattleShowInfo> challengers;

		/// <summary>
		/// A null challengers argument gives an empty list; otherwise its entries are copied into a
		/// list owned by this instance.
		/// </summary>
		public GetGuildBattleChallengersRe(int ret, ICollection<GuildBattleShowInfo> challengers)
		{
			this.ret = ret;
			this.challengers = new List<GuildBattleShowInfo>();
			if(challengers != null) this.challengers.AddRange(challengers);
		}
		
		public GetGuildBattleChallengersRe()
		{
			challengers = new List<GuildBattleShowInfo>();
		}

		public void reset()
		{
			ret = 0;
			challengers.Clear();
		}
		
		/// <summary>
		/// Clears and refills the existing list, so the list object itself is kept; pIndex is not
		/// copied from b.
		/// </summary>
		public void assign(ref GetGuildBattleChallengersRe b)
		{
			ret = b.ret;
			challengers.Clear();
			if(b.challengers != null) challengers.AddRange(b.challengers);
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
			challengers = new List<GuildBattleShowInfo>();
		}

		public static GetGuildBattleChallengersRe create()
		{
			GetGuildBattleChallengersRe obj = new GetGuildBattleChallengersRe();
			return obj;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
				s.marshal1(4).marshal(ret);

			if (challengers != null && challengers.Count > 0)
			{
				// 2818 splits into 0x0B, which is field 2 with tag 3, and 0x02, the element tag
				// for the beans.
				s.marshal2(2818).marshalUInt(challengers.Count);
				for (int i = 0; i < challengers.Count; i++)
				{
					s.marshal(challengers[i]);
				}
			}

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
				case 2:
					// Clearing first means a repeated field 2 replaces the earlier entries rather
					// than adding to them.
					challengers.Clear();
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						// The second header byte must be below 8 to be read as a list; its low
						// three bits give the element tag passed to unmarshalBeanKV.
						tag = s.unmarshalUInt1();
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							// n comes from the input, so capacity is capped; for n = 100000, 65536
							// slots are reserved and Add grows the list for the rest.
							challengers.Capacity = n < 65536 ? n : 65536;
							for (; n > 0; --n)
								challengers.Add(s.unmarshalBeanKV(GuildBattleShowInfo.create(), tag));
							break;
						}
					}
					break;
				case 62: pIndex = s.unmarshalInt(tag); break;
				default: s.unmarshalSkipVar(tag); break;
				}
			}
		}
	}
}
