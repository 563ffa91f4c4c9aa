/*
 * Reply bean of type 316 with a result code and two GuildEvent lists, events and battleLogs, sent
 * under tags 2 and 3. The constructors, reset and init never leave the lists null. marshal writes
 * only non-empty lists and non-zero ints before the zero end byte. unmarshal swaps in new lists
 * through init, then fills them as their tagged entries arrive.
 */
using System;
using System.Collections.Generic;
namespace LanraRel.Bean
{
	public class GetGuildEventsRe : IBean
	{
		public const int BEAN_TYPE = 316;
		public int pIndex;
		public int ret;
		public List<GuildEvent> events;
		public List<GuildEvent> battleLogs;
		/// <summary>
		/// Null arguments become empty lists. Otherwise the items are copied into new lists.
		/// </summary>
		public GetGuildEventsRe(int ret, ICollection<GuildEvent> events, ICollection<GuildEvent> battleLogs)
		{
			this.ret = ret;
			this.events = new List<GuildEvent>();
			if (events != null)
			{
				this.events.AddRange(events);
			}
			this.battleLogs = new List<GuildEvent>();
			if (battleLogs != null)
			{
				this.battleLogs.AddRange(battleLogs);
			}
		}
		public GetGuildEventsRe()
		{
			this.events = new List<GuildEvent>();
			this.battleLogs = new List<GuildEvent>();
		}
		public void reset()
		{
			this.ret = 0;
			this.events.Clear();
			this.battleLogs.Clear();
		}
		/// <summary>
		/// Refills the existing lists from b instead of sharing b's lists, so later changes to
		/// either object's lists stay separate. pIndex is not copied.
		/// </summary>
		public void assign(ref GetGuildEventsRe b)
		{
			this.ret = b.ret;
			this.events.Clear();
			if (b.events != null)
			{
				this.events.AddRange(b.events);
			}
			this.battleLogs.Clear();
			if (b.battleLogs != null)
			{
				this.battleLogs.AddRange(b.battleLogs);
			}
		}
		public int Type()
		{
			return 316;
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
			this.events = new List<GuildEvent>();
			this.battleLogs = new List<GuildEvent>();
		}
		public static GetGuildEventsRe create()
		{
			return new GetGuildEventsRe();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			if (this.events != null && this.events.Count > 0)
			{
				s.marshal2(2818).marshalUInt(this.events.Count);
				for (int i = 0; i < this.events.Count; i++)
				{
					s.marshal(this.events[i]);
				}
			}
			if (this.battleLogs != null && this.battleLogs.Count > 0)
			{
				// 3842 (0x0F02) is tag 3 with kind 3, then element kind 2 for bean entries, as
				// case 3 of unmarshal expects.
				s.marshal2(3842).marshalUInt(this.battleLogs.Count);
				for (int i = 0; i < this.battleLogs.Count; i++)
				{
					s.marshal(this.battleLogs[i]);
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
					this.events.Clear();
					if (num2 != 3)
					{
						s.unmarshalSkipVar(num2);
					}
					else
					{
						// In the second byte of a list header, any bit set above the low three
						// means the value is skipped whole. The low three bits are the element
						// kind passed to unmarshalBeanKV.
						num2 = s.unmarshalUInt1();
						if (num2 >> 3 != 0)
						{
							s.unmarshalSkipVarSub(num2);
						}
						else
						{
							num2 &= 7;
							int num3 = s.unmarshalUInt();
							this.events.Capacity = ((num3 < 65536) ? num3 : 65536);
							while (num3 > 0)
							{
								this.events.Add(s.unmarshalBeanKV(GuildEvent.create(), num2));
								num3--;
							}
						}
					}
					break;
				case 3:
					this.battleLogs.Clear();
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
							// The 65536 cap limits only the preallocation; the loop reads the full
							// count.
							this.battleLogs.Capacity = ((num4 < 65536) ? num4 : 65536);
							while (num4 > 0)
							{
								this.battleLogs.Add(s.unmarshalBeanKV(GuildEvent.create(), num2));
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
