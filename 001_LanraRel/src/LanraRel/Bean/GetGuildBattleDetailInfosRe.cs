/*
 * Reply bean, type 2111, with a result code and a list of GuildBattleDetailInfo records. It uses
 * the same layout as the other list replies: ret as field 1, the list as field 2 under the
 * two-byte header 2818 followed by a count and the elements, pIndex as field 62, and a closing 0
 * byte.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/*
	 * 获得自己的每一个小宝狗战斗录像回应
	 */
	public class GetGuildBattleDetailInfosRe : IBean
	{
		public const int BEAN_TYPE = 2111;

		public int pIndex;
		public int ret;
		public List<GuildBattleDetailInfo> battleDetails;

		/// <summary>
		/// Copies battleDetails into a new list; a null argument leaves the list empty.
		/// </summary>
		public GetGuildBattleDetailInfosRe(int ret, ICollection<GuildBattleDetailInfo> battleDetails)
		{
			this.ret = ret;
			this.battleDetails = new List<GuildBattleDetailInfo>();
			if(battleDetails != null) this.battleDetails.AddRange(battleDetails);
		}
		
		public GetGuildBattleDetailInfosRe()
		{
			battleDetails = new List<GuildBattleDetailInfo>();
		}

		/// <summary>
		/// reset keeps the list object and clears it, while init() swaps in a new list before each
		/// unmarshal.
		/// </summary>
		public void reset()
		{
			ret = 0;
			battleDetails.Clear();
		}
		
		public void assign(ref GetGuildBattleDetailInfosRe b)
		{
			ret = b.ret;
			battleDetails.Clear();
			if(b.battleDetails != null) battleDetails.AddRange(b.battleDetails);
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
			battleDetails = new List<GuildBattleDetailInfo>();
		}

		public static GetGuildBattleDetailInfosRe create()
		{
			GetGuildBattleDetailInfosRe obj = new GetGuildBattleDetailInfosRe();
			return obj;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
				s.marshal1(4).marshal(ret);

			// A null or empty list writes nothing, so the receiver sees no field 2 and its decoded
			// list stays empty.
			if (battleDetails != null && battleDetails.Count > 0)
			{
				s.marshal2(2818).marshalUInt(battleDetails.Count);
				for (int i = 0; i < battleDetails.Count; i++)
				{
					s.marshal(battleDetails[i]);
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
					battleDetails.Clear();
					// Tag 3 marks a list; any other tag for field 2 is skipped and the cleared
					// list stays empty.
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							// For example, a count of 3 reserves three slots and reads three
							// beans; a count above 65536 reserves only 65536.
							battleDetails.Capacity = n < 65536 ? n : 65536;
							for (; n > 0; --n)
								battleDetails.Add(s.unmarshalBeanKV(GuildBattleDetailInfo.create(), tag));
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
