/*
 * Encodes a request carrying a list of territory ids and an rid in the tag stream used by these
 * beans. The list is written as a two-byte container header, then a count, then each int. The rid
 * follows as an ordinary one-byte tag and value, and a 0 byte ends the bean. unmarshal rebuilds
 * the list into a new List created by init().
 */
using System;
using System.Collections.Generic;
using LanraRel;

namespace LanraRel.Bean
{

	public class GuildWarGetTerritorys : IBean
	{
		public const int BEAN_TYPE = 122002;
		public int pIndex;

		public List<int> territoryIds;
		public long rid;

		/// <summary>
		/// The ids are copied into a new list, so later changes to the caller's collection are not
		/// seen. A null collection gives an empty list.
		/// </summary>
		public GuildWarGetTerritorys(ICollection<int> territoryIds, long rid)
		{
			this.territoryIds = new List<int>();
			if (territoryIds != null) {
				this.territoryIds.AddRange(territoryIds);
			}
			this.rid = rid;
		}

public GuildWarGetTerritorys()
		{
			this.territoryIds = new List<int>();
		}

		public void reset()
		{
			this.territoryIds.Clear();
			this.rid = 0L;
		}

		public void assign(ref GuildWarGetTerritorys b)
		{
			this.territoryIds.Clear();
			if (b.territoryIds != null) {
				this.territoryIds.AddRange(b.territoryIds);
			}
			this.rid = b.rid;
		}

		public int Type()
		{
			return 122002;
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
			return 256;
		}

		public void init()
		{
			this.territoryIds = new List<int>();
		}

		public static GuildWarGetTerritorys create()
		{
			GuildWarGetTerritorys tb = new GuildWarGetTerritorys();
			return tb;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.territoryIds != null && this.territoryIds.Count > 0) {
				// 1792 is 0x0700. The high byte 7 is field 1 << 2 with kind 3 (container). The low
				// byte 0 is the element kind, which unmarshal reads back after masking with 0x7.
				s.marshal2(1792).marshalUInt(this.territoryIds.Count);
				for (int i = 0; i < this.territoryIds.Count; ++i) {
					s.marshal(this.territoryIds[i]);
				}
			}
			if (this.rid != 0L) {
				s.marshal1(8).marshal(this.rid);
			}
			if (this.pIndex != 0) {
				s.marshal1(248).marshal(this.pIndex);
			}
			s.marshal1(0);
			return s;
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() replaces the list, so a list held by a caller is not changed by decoding.
			init();
			for (;;) {
				int tag = s.unmarshalUInt1();
				int tagType = tag & 0x3;
				switch (tag >> 2) {
				case 0:
					return s;
				case 1:
					this.territoryIds.Clear();
					// If field 1 arrives with any kind other than 3, it is skipped and the list
					// stays empty. The Clear above means that when field 1 repeats, only its last
					// occurrence is kept.
					if (tagType != 3) {
						s.unmarshalSkipVar(tagType);
						break;
					}
					tagType = s.unmarshalUInt1();
					if ((tagType >> 3) != 0) {
						s.unmarshalSkipVarSub(tagType);
						break;
					}
					tagType &= 0x7;
					int size = s.unmarshalUInt();
					// The count comes from the stream, so capacity is capped at 65536. For
					// example, a count of 70000 reserves 65536 slots and then grows while all
					// 70000 ids are added.
					this.territoryIds.Capacity = (size < 65536 ? size : 65536);
					for (; size > 0; size--) {
						// Each element is read using the element kind taken from the second header
						// byte.
						this.territoryIds.Add(s.unmarshalIntKV(tagType));
					}
					break;
				case 2:
					this.rid = s.unmarshalLong(tagType);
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
