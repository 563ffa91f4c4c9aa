/*
 * Reply bean, type 2127, carrying a result code ret, five more int fields and six lists, plus
 * pIndex. marshal writes the fields in id order 1 to 12 and then 62, leaves out zero ints and null
 * or empty lists, and ends with a 0 byte. unmarshal first calls init() to get fresh lists, then
 * loops over header bytes and dispatches on the field id. A list is written as a two-byte header,
 * a count and its elements; it is read back only when both header bytes match that layout, and is
 * skipped otherwise.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/*
	 * 获得小宝狗期间的所有信息回应
	 */
	public class GetGuildBattleAllRe : IBean
	{
		public const int BEAN_TYPE = 2127;

		public int pIndex;
		public int ret;
		public List<GuildBattleShowInfo> challengers;
		public List<GuildBattleShowInfo> revengers;
		public List<int> defeatedTimes;
		public List<GuildBattleDetailInfo> battleDetails;
		public int buffToday;
		public int buffTomorrow;
		public List<RoleInfoWithFC> defendRoles;
		public int buffCD;
		public int refreshCD;
		public int fightTimes;
		public List<RoleInfoWithFC> defendCellarRoles;

		/// <summary>
		/// Each collection argument is copied into a new list, and a null argument gives an empty
		/// list rather than null, so reset can call Clear on every list; pIndex is not set here.
		/// </summary>
		public GetGuildBattleAllRe(int ret, ICollection<GuildBattleShowInfo> challengers, ICollection<GuildBattleShowInfo> revengers, ICollection<int> defeatedTimes, ICollection<GuildBattleDetailInfo> battleDetails, int buffToday, int buffTomorrow, ICollection<RoleInfoWithFC> defendRoles, int buffCD, int refreshCD, int fightTimes, ICollection<RoleInfoWithFC> defendCellarRoles)
		{
			this.ret = ret;
			this.challengers = new List<GuildBattleShowInfo>();
			if(challengers != null) this.challengers.AddRange(challengers);
			this.revengers = new List<GuildBattleShowInfo>();
			if(revengers != null) this.revengers.AddRange(revengers);
			this.defeatedTimes = new List<int>();
			if(defeatedTimes != null) this.defeatedTimes.AddRange(defeatedTimes);
			this.battleDetails = new List<GuildBattleDetailInfo>();
			if(battleDetails != null) this.battleDetails.AddRange(battleDetails);
			this.buffToday = buffToday;
			this.buffTomorrow = buffTomorrow;
			this.defendRoles = new List<RoleInfoWithFC>();
			if(defendRoles != null) this.defendRoles.AddRange(defendRoles);
			this.buffCD = buffCD;
			this.refreshCD = refreshCD;
			this.fightTimes = fightTimes;
			this.defendCellarRoles = new List<RoleInfoWithFC>();
			if(defendCellarRoles != null) this.defendCellarRoles.AddRange(defendCellarRoles);
		}
		
		/// <summary>
		/// Creates the empty lists that reset and assign rely on, since they call Clear on them
		/// directly.
		/// </summary>
		public GetGuildBattleAllRe()
		{
			challengers = new List<GuildBattleShowInfo>();
			revengers = new List<GuildBattleShowInfo>();
			defeatedTimes = new List<int>();
			battleDetails = new List<GuildBattleDetailInfo>();
			defendRoles = new List<RoleInfoWithFC>();
			defendCellarRoles = new List<RoleInfoWithFC>();
		}

		/// <summary>
		/// Clears the lists in place and zeroes the ints; pIndex keeps its value.
		/// </summary>
		public void reset()
		{
			ret = 0;
			challengers.Clear();
			revengers.Clear();
			defeatedTimes.Clear();
			battleDetails.Clear();
			buffToday = 0;
			buffTomorrow = 0;
			defendRoles.Clear();
			buffCD = 0;
			refreshCD = 0;
			fightTimes = 0;
			defendCellarRoles.Clear();
		}
		
		/// <summary>
		/// Refills this instance's own lists from b, so a null list in b leaves the matching list
		/// empty; pIndex is not copied.
		/// </summary>
		public void assign(ref GetGuildBattleAllRe b)
		{
			ret = b.ret;
			challengers.Clear();
			if(b.challengers != null) challengers.AddRange(b.challengers);
			revengers.Clear();
			if(b.revengers != null) revengers.AddRange(b.revengers);
			defeatedTimes.Clear();
			if(b.defeatedTimes != null) defeatedTimes.AddRange(b.defeatedTimes);
			battleDetails.Clear();
			if(b.battleDetails != null) battleDetails.AddRange(b.battleDetails);
			buffToday = b.buffToday;
			buffTomorrow = b.buffTomorrow;
			defendRoles.Clear();
			if(b.defendRoles != null) defendRoles.AddRange(b.defendRoles);
			buffCD = b.buffCD;
			refreshCD = b.refreshCD;
			fightTimes = b.fightTimes;
			defendCellarRoles.Clear();
			if(b.defendCellarRoles != null) defendCellarRoles.AddRange(b.defendCellarRoles);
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

		/// <summary>
		/// Replaces each list with a new one instead of clearing it, so a list taken from this
		/// instance earlier keeps its contents; the int fields are not touched here.
		/// </summary>
		public void init()
		{
			challengers = new List<GuildBattleShowInfo>();
			revengers = new List<GuildBattleShowInfo>();
			defeatedTimes = new List<int>();
			battleDetails = new List<GuildBattleDetailInfo>();
			defendRoles = new List<RoleInfoWithFC>();
			defendCellarRoles = new List<RoleInfoWithFC>();
		}

		public static GetGuildBattleAllRe create()
		{
			GetGuildBattleAllRe obj = new GetGuildBattleAllRe();
			return obj;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// Header 4 is field 1 shifted left by two with tag 0; a zero ret is not written.
			if (ret != 0)
				s.marshal1(4).marshal(ret);

			if (challengers != null && challengers.Count > 0)
			{
				// 2818 is 0x0B02: 0x0B decodes as field 2 with tag 3, the list layout, and 0x02 is
				// the element tag that unmarshal reads next and masks with 7. The count follows,
				// then each element.
				s.marshal2(2818).marshalUInt(challengers.Count);
				for (int i = 0; i < challengers.Count; i++)
				{
					s.marshal(challengers[i]);
				}
			}

			if (revengers != null && revengers.Count > 0)
			{
				s.marshal2(3842).marshalUInt(revengers.Count);
				for (int i = 0; i < revengers.Count; i++)
				{
					s.marshal(revengers[i]);
				}
			}

			if (defeatedTimes != null && defeatedTimes.Count > 0)
			{
				// 4864 is 0x1300: field 4 with tag 3, and element tag 0 for the int entries, where
				// the bean lists use element tag 2.
				s.marshal2(4864).marshalUInt(defeatedTimes.Count);
				for (int i = 0; i < defeatedTimes.Count; i++)
				{
					s.marshal(defeatedTimes[i]);
				}
			}

			if (battleDetails != null && battleDetails.Count > 0)
			{
				s.marshal2(5890).marshalUInt(battleDetails.Count);
				for (int i = 0; i < battleDetails.Count; i++)
				{
					s.marshal(battleDetails[i]);
				}
			}

			// Headers 24 and 28 are fields 6 and 7 with tag 0.
			if (buffToday != 0)
				s.marshal1(24).marshal(buffToday);

			if (buffTomorrow != 0)
				s.marshal1(28).marshal(buffTomorrow);

			if (defendRoles != null && defendRoles.Count > 0)
			{
				s.marshal2(8962).marshalUInt(defendRoles.Count);
				for (int i = 0; i < defendRoles.Count; i++)
				{
					s.marshal(defendRoles[i]);
				}
			}

			// Headers 36, 40 and 44 are fields 9, 10 and 11.
			if (buffCD != 0)
				s.marshal1(36).marshal(buffCD);

			if (refreshCD != 0)
				s.marshal1(40).marshal(refreshCD);

			if (fightTimes != 0)
				s.marshal1(44).marshal(fightTimes);

			if (defendCellarRoles != null && defendCellarRoles.Count > 0)
			{
				// 13058 is 0x3302: field 12, tag 3, element tag 2.
				s.marshal2(13058).marshalUInt(defendCellarRoles.Count);
				for (int i = 0; i < defendCellarRoles.Count; i++)
				{
					s.marshal(defendCellarRoles[i]);
				}
			}

			// pIndex is written after all payload fields, under header 248 (field 62, tag 0).
			if (pIndex != 0)
				s.marshal1(248).marshal(pIndex);

			// The 0 byte is field id 0, the case that ends the read loop in unmarshal.
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() only rebuilds the lists; an int field absent from the stream keeps the value
			// this instance held before.
			init();
			for (;;)
			{
				// Example: a header byte of 11 gives tag 11 & 3 = 3 and field 11 >> 2 = 2, the
				// challengers list.
				int count = s.unmarshalUInt1();
				int tag = count & 3;
				switch (count >> 2)
				{
				case 0: return s;
				case 1: ret = s.unmarshalInt(tag); break;
				case 2:
					// Clearing first means that if field 2 appears twice, only its last occurrence
					// is kept.
					challengers.Clear();
					// Any tag other than 3 is not the list layout, so the value is skipped and the
					// list stays empty.
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						tag = s.unmarshalUInt1();
						// A second byte with any bit above the low three set is not read as a
						// plain list; unmarshalSkipVarSub consumes it instead.
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							// n comes from the stream, so the capacity reserved up front is capped
							// at 65536; a longer list still grows through Add.
							challengers.Capacity = n < 65536 ? n : 65536;
							for (; n > 0; --n)
								challengers.Add(s.unmarshalBeanKV(GuildBattleShowInfo.create(), tag));
							// This break ends the case after the elements are read; the outer
							// break covers the skip paths.
							break;
						}
					}
					break;
				case 3:
					revengers.Clear();
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							revengers.Capacity = n < 65536 ? n : 65536;
							for (; n > 0; --n)
								revengers.Add(s.unmarshalBeanKV(GuildBattleShowInfo.create(), tag));
							break;
						}
					}
					break;
				case 4:
					defeatedTimes.Clear();
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							defeatedTimes.Capacity = n < 65536 ? n : 65536;
							// Int entries are read with unmarshalIntKV and the masked element tag,
							// not as beans.
							for (; n > 0; --n)
								defeatedTimes.Add(s.unmarshalIntKV(tag));
							break;
						}
					}
					break;
				case 5:
					battleDetails.Clear();
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							battleDetails.Capacity = n < 65536 ? n : 65536;
							for (; n > 0; --n)
								battleDetails.Add(s.unmarshalBeanKV(GuildBattleDetailInfo.create(), tag));
							break;
						}
					}
					break;
				case 6: buffToday = s.unmarshalInt(tag); break;
				case 7: buffTomorrow = s.unmarshalInt(tag); break;
				case 8:
					defendRoles.Clear();
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							defendRoles.Capacity = n < 65536 ? n : 65536;
							for (; n > 0; --n)
								defendRoles.Add(s.unmarshalBeanKV(RoleInfoWithFC.create(), tag));
							break;
						}
					}
					break;
				case 9: buffCD = s.unmarshalInt(tag); break;
				case 10: refreshCD = s.unmarshalInt(tag); break;
				case 11: fightTimes = s.unmarshalInt(tag); break;
				case 12:
					defendCellarRoles.Clear();
					if (tag != 3) s.unmarshalSkipVar(tag);
					else
					{
						tag = s.unmarshalUInt1();
						if ((tag >> 3) != 0) s.unmarshalSkipVarSub(tag);
						else
						{
							tag &= 7;
							int n = s.unmarshalUInt();
							defendCellarRoles.Capacity = n < 65536 ? n : 65536;
							for (; n > 0; --n)
								defendCellarRoles.Add(s.unmarshalBeanKV(RoleInfoWithFC.create(), tag));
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
