/*
 * Holds a reply carrying a territory id, a week, several millisecond time values and a result
 * code, and converts it to and from an OctetsStream tag stream. marshal writes each nonzero field
 * as a one-byte tag followed by the value and then writes a single 0 byte. In each tag, the field
 * id is shifted left two bits and the low two bits give the value kind. unmarshal reads tags until
 * that 0 and fills the matching fields. create, reset and assign let callers build, clear and copy
 * instances.
 */
using System;
using LanraRel;

namespace LanraRel.Bean
{
	public class GuildWarGetBasicInfoRe : IBean
	{
		public const int BEAN_TYPE = 122001;
		public int pIndex;

		public int selfTerritoryId;
		public long currentRestTimeMs;
		public long nextTimeMs;
		public int currentWeek;
		public int ret;
		public long restChestTimeMs;
		public long chestAppearTimeMs;

		public GuildWarGetBasicInfoRe(int selfTerritoryId, long currentRestTimeMs, long nextTimeMs, int currentWeek, int ret, long restChestTimeMs, long chestAppearTimeMs)
		{
			this.selfTerritoryId = selfTerritoryId;
			this.currentRestTimeMs = currentRestTimeMs;
			this.nextTimeMs = nextTimeMs;
			this.currentWeek = currentWeek;
			this.ret = ret;
			this.restChestTimeMs = restChestTimeMs;
			this.chestAppearTimeMs = chestAppearTimeMs;
		}

public GuildWarGetBasicInfoRe()
		{
		}

		public void reset()
		{
			this.selfTerritoryId = 0;
			this.currentRestTimeMs = 0L;
			this.nextTimeMs = 0L;
			this.currentWeek = 0;
			this.ret = 0;
			this.restChestTimeMs = 0L;
			this.chestAppearTimeMs = 0L;
		}

		public void assign(ref GuildWarGetBasicInfoRe b)
		{
			this.selfTerritoryId = b.selfTerritoryId;
			this.currentRestTimeMs = b.currentRestTimeMs;
			this.nextTimeMs = b.nextTimeMs;
			this.currentWeek = b.currentWeek;
			this.ret = b.ret;
			this.restChestTimeMs = b.restChestTimeMs;
			this.chestAppearTimeMs = b.chestAppearTimeMs;
		}

		public int Type()
		{
			return 122001;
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
		}

		public static GuildWarGetBasicInfoRe create()
		{
			GuildWarGetBasicInfoRe tb = new GuildWarGetBasicInfoRe();
			return tb;
		}

		/// <summary>
		/// Field ids 1 to 7 are written as tags 4, 8, 12 … 28, which is id &lt;&lt; 2 with kind 0.
		/// Kind 0 covers both the int and the long fields here. Zero values are left out, so a
		/// reader sees them only as missing tags.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.selfTerritoryId != 0) {
				s.marshal1(4).marshal(this.selfTerritoryId);
			}
			if (this.currentRestTimeMs != 0L) {
				s.marshal1(8).marshal(this.currentRestTimeMs);
			}
			if (this.nextTimeMs != 0L) {
				s.marshal1(12).marshal(this.nextTimeMs);
			}
			if (this.currentWeek != 0) {
				s.marshal1(16).marshal(this.currentWeek);
			}
			if (this.ret != 0) {
				s.marshal1(20).marshal(this.ret);
			}
			if (this.restChestTimeMs != 0L) {
				s.marshal1(24).marshal(this.restChestTimeMs);
			}
			if (this.chestAppearTimeMs != 0L) {
				s.marshal1(28).marshal(this.chestAppearTimeMs);
			}
			// pIndex uses id 62, giving tag 62 << 2 = 248. reset and assign leave pIndex
			// unchanged.
			if (this.pIndex != 0) {
				s.marshal1(248).marshal(this.pIndex);
			}
			// The 0 byte decodes as field id 0, and that case ends unmarshal's loop.
			s.marshal1(0);
			return s;
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init() is empty here, so only fields whose tags arrive are assigned. On a reused
			// instance, every other field keeps its previous value.
			init();
			for (;;) {
				// Example: tag byte 8 gives tagType 8 & 3 = 0 and field id 8 >> 2 = 2, so the next
				// value is read into currentRestTimeMs.
				int tag = s.unmarshalUInt1();
				int tagType = tag & 0x3;
				switch (tag >> 2) {
				case 0:
					return s;
				case 1:
					this.selfTerritoryId = s.unmarshalInt(tagType);
					break;
				case 2:
					this.currentRestTimeMs = s.unmarshalLong(tagType);
					break;
				case 3:
					this.nextTimeMs = s.unmarshalLong(tagType);
					break;
				case 4:
					this.currentWeek = s.unmarshalInt(tagType);
					break;
				case 5:
					this.ret = s.unmarshalInt(tagType);
					break;
				case 6:
					this.restChestTimeMs = s.unmarshalLong(tagType);
					break;
				case 7:
					this.chestAppearTimeMs = s.unmarshalLong(tagType);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(tagType);
					break;
				// Ids with no case here are passed over according to their kind instead of
				// stopping the decode.
				default:
					s.unmarshalSkipVar(tagType);
					break;
				}
			}
		}

	}
}
