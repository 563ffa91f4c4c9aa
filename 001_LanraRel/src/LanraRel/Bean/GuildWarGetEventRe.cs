/*
 * Holds a reply with a territory id, a list of GuildWarEvent beans and a result code, and moves it
 * through the tag stream. The scalar fields use the one-byte tag scheme. The list is written as a
 * two-byte header, then a count, then each event bean. On reading, a fresh GuildWarEvent is
 * created for every entry.
 */
using System;
using System.Collections.Generic;
using LanraRel;

namespace LanraRel.Bean
{

	public class GuildWarGetEventRe : IBean
	{
		public const int BEAN_TYPE = 122019;
		public int pIndex;

		public int territoryId;
		public List<GuildWarEvent> events;
		public int ret;

		/// <summary>
		/// The given events are copied into a new list, so later changes to the caller's collection
		/// do not reach this bean. The element objects themselves are shared, and a null collection
		/// leaves the list empty.
		/// </summary>
		public GuildWarGetEventRe(int territoryId, ICollection<GuildWarEvent> events, int ret)
		{
			this.territoryId = territoryId;
			this.events = new List<GuildWarEvent>();
			if (events != null) {
				this.events.AddRange(events);
			}
			this.ret = ret;
		}

public GuildWarGetEventRe()
		{
			this.events = new List<GuildWarEvent>();
		}

		public void reset()
		{
			this.territoryId = 0;
			this.events.Clear();
			this.ret = 0;
		}

		public void assign(ref GuildWarGetEventRe b)
		{
			this.territoryId = b.territoryId;
			// Only element references are copied, so both beans then point at the same
			// GuildWarEvent objects.
			this.events.Clear();
			if (b.events != null) {
				this.events.AddRange(b.events);
			}
			this.ret = b.ret;
		}

		public int Type()
		{
			return 122019;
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
			return 20480;
		}

		public void init()
		{
			this.events = new List<GuildWarEvent>();
		}

		public static GuildWarGetEventRe create()
		{
			GuildWarGetEventRe tb = new GuildWarGetEventRe();
			return tb;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.territoryId != 0) {
				s.marshal1(4).marshal(this.territoryId);
			}
			if (this.events != null && this.events.Count > 0) {
				// 2818 is 0x0B02. The high byte 11 is field 2 << 2 with kind 3 (container). The
				// low byte 2 is the element kind that unmarshal keeps after masking with 0x7.
				s.marshal2(2818).marshalUInt(this.events.Count);
				for (int i = 0; i < this.events.Count; ++i) {
					s.marshal(this.events[i]);
				}
			}
			if (this.ret != 0) {
				s.marshal1(12).marshal(this.ret);
			}
			if (this.pIndex != 0) {
				s.marshal1(248).marshal(this.pIndex);
			}
			s.marshal1(0);
			return s;
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() puts in a new list, so decoding does not change a list that was handed out
			// earlier.
			init();
			for (;;) {
				int tag = s.unmarshalUInt1();
				int tagType = tag & 0x3;
				switch (tag >> 2) {
				case 0:
					return s;
				case 1:
					this.territoryId = s.unmarshalInt(tagType);
					break;
				case 2:
					this.events.Clear();
					// If field 2 arrives with any kind other than 3, it is skipped and the list
					// stays empty. The Clear above means that when field 2 repeats, only its last
					// occurrence is kept.
					if (tagType != 3) {
						s.unmarshalSkipVar(tagType);
						break;
					}
					tagType = s.unmarshalUInt1();
					// An element descriptor with any bit above the low three set is skipped whole.
					if ((tagType >> 3) != 0) {
						s.unmarshalSkipVarSub(tagType);
						break;
					}
					tagType &= 0x7;
					int size = s.unmarshalUInt();
					// Capacity is capped at 65536, so a large count read from the stream does not
					// force a huge allocation up front. For example, a size of 100000 still reads
					// 100000 events, and the list grows past the cap as it fills.
					this.events.Capacity = (size < 65536 ? size : 65536);
					for (; size > 0; size--) {
						this.events.Add(s.unmarshalBeanKV(GuildWarEvent.create(), tagType));
					}
					break;
				case 3:
					this.ret = s.unmarshalInt(tagType);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(tagType);
					break;
				default:
					s.unmarshalSkipVar(tagType);
					break;
				}
			}
		}

	}
}
