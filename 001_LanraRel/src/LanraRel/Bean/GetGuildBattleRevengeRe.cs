/*
 * Reply bean of type 2115 carrying a result code and two lists: GuildBattleShowInfo beans and
 * plain ints. The constructors, reset and init keep both lists non-null. marshal writes only
 * non-default fields and then a zero end byte. unmarshal replaces the lists through init and fills
 * them from tagged entries, in any order, until that byte.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GetGuildBattleRevengeRe : IBean
	{
		public const int BEAN_TYPE = 2115;
		public int pIndex;
		public int ret;
		public List<GuildBattleShowInfo> revengers;
		public List<int> defeatedTimes;
		/// <summary>
		/// A null argument gives an empty list. Otherwise the items are copied into a new list, so
		/// the caller's collection is not kept.
		/// </summary>
		public GetGuildBattleRevengeRe(int ret, ICollection<GuildBattleShowInfo> revengers, ICollection<int> defeatedTimes)
		{
			this.ret = ret;
			this.revengers = new List<GuildBattleShowInfo>();
			if (revengers != null)
			{
				this.revengers.AddRange(revengers);
			}
			this.defeatedTimes = new List<int>();
			if (defeatedTimes != null)
			{
				this.defeatedTimes.AddRange(defeatedTimes);
			}
		}
		public GetGuildBattleRevengeRe()
		{
			this.revengers = new List<GuildBattleShowInfo>();
			this.defeatedTimes = new List<int>();
		}
		public void reset()
		{
			this.ret = 0;
			this.revengers.Clear();
			this.defeatedTimes.Clear();
		}
		/// <summary>
		/// Fills this object's own lists with b's entries instead of taking b's lists, so a later
		/// Add or Remove on one side leaves the other alone. pIndex is not copied.
		/// </summary>
		public void assign(ref GetGuildBattleRevengeRe b)
		{
			this.ret = b.ret;
			this.revengers.Clear();
			if (b.revengers != null)
			{
				this.revengers.AddRange(b.revengers);
			}
			this.defeatedTimes.Clear();
			if (b.defeatedTimes != null)
			{
				this.defeatedTimes.AddRange(b.defeatedTimes);
			}
		}
		public int Type()
		{
			return 2115;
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
			this.revengers = new List<GuildBattleShowInfo>();
			this.defeatedTimes = new List<int>();
		}
		public static GetGuildBattleRevengeRe create()
		{
			return new GetGuildBattleRevengeRe();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.revengers != null && this.revengers.Count > 0)
			{
				// 2818 is 0x0B02. 0x0B is tag 2 with kind 3, the only kind that case 2 of
				// unmarshal decodes as a list. 0x02 is the element kind that it reads back with
				// num2 & 7, and the count follows.
				s.marshal2(2818).marshalUInt(this.revengers.Count);
				for (int i = 0; i < this.revengers.Count; i++)
				{
					s.marshal(this.revengers[i]);
				}
			}
			if (this.defeatedTimes != null && this.defeatedTimes.Count > 0)
			{
				// 3840 is 0x0F00: tag 3 with kind 3, then element kind 0 for the plain ints that
				// unmarshalIntKV reads.
				s.marshal2(3840).marshalUInt(this.defeatedTimes.Count);
				for (int i = 0; i < this.defeatedTimes.Count; i++)
				{
					s.marshal(this.defeatedTimes[i]);
				}
			}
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
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(num2);
					break;
				case 2:
					this.revengers.Clear();
					if (num2 != 3)
					{
						s.unmarshalSkipVar(num2);
					}
					else
					{
						// This is the second byte of a list header. If any bit above the low three
						// is set, the value is skipped whole.
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
						}
						else
						{
							num2 &= 7;
							int num3 = s.unmarshalUInt();
							// The 65536 cap limits only the preallocation. For a count of 70000,
							// capacity starts at 65536 and grows as the loop adds all 70000
							// entries.
							this.revengers.Capacity = ((num3 < 65536) ? num3 : 65536);
							while (num3 > 0)
							{
								this.revengers.Add(s.unmarshalBeanKV(GuildBattleShowInfo.create(), num2));
								num3--;
							}
						}
					}
					break;
				case 3:
					this.defeatedTimes.Clear();
					if (num2 != 3)
					{
						s.unmarshalSkipVar(num2);
					}
					else
					{
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
						}
						else
						{
							num2 &= 7;
							int num4 = s.unmarshalUInt();
							this.defeatedTimes.Capacity = ((num4 < 65536) ? num4 : 65536);
							while (num4 > 0)
							{
								this.defeatedTimes.Add(s.unmarshalIntKV(num2));
								num4--;
							}
						}
					}
					break;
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
