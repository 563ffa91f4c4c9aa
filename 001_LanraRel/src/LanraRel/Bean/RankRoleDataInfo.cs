/*
 * Holds one role's general rank row: a nested RoleInfo, a count, a role id, a fight value, a guild
 * name, a stair segment level, a title id and a map work layer. marshal writes roleInfo as a
 * nested bean and drops it when empty. It writes guildName only when non-empty and the numbers
 * only when non-zero, then a zero tag. unmarshal reads the tags back until that zero and skips
 * unknown ids.
 */
using System;

namespace LanraRel.Bean
{
	public class RankRoleDataInfo : IBean
	{
		public const int BEAN_TYPE = 533;

		public int pIndex;

		public RoleInfo roleInfo;

		public long count;

		public long rid;

		public long fc;

		public string guildName;

		public int stairSegLevel;

		public int equipedTitleId;

		public int mapWorkLayer;

		public RankRoleDataInfo(RoleInfo roleInfo, long count, long rid, long fc, string guildName, int stairSegLevel, int equipedTitleId, int mapWorkLayer)
		{
			this.roleInfo = roleInfo ?? RoleInfo.create();
			this.count = count;
			this.rid = rid;
			this.fc = fc;
			// A null guildName becomes empty because marshal reads guildName.Length.
			this.guildName = guildName ?? string.Empty;
			this.stairSegLevel = stairSegLevel;
			this.equipedTitleId = equipedTitleId;
			this.mapWorkLayer = mapWorkLayer;
		}

		public RankRoleDataInfo()
		{
			this.roleInfo = RoleInfo.create();
			this.guildName = string.Empty;
		}

		/// <summary>
		/// Clears every data field, including the nested role through its own reset, but not
		/// pIndex.
		/// </summary>
		public void reset()
		{
			this.roleInfo.reset();
			this.count = 0L;
			this.rid = 0L;
			this.fc = 0L;
			this.guildName = string.Empty;
			this.stairSegLevel = 0;
			this.equipedTitleId = 0;
			this.mapWorkLayer = 0;
		}

		/// <summary>
		/// roleInfo is filled through its assign rather than by sharing b's object. A null
		/// guildName in b is stored as empty.
		/// </summary>
		public void assign(ref RankRoleDataInfo b)
		{
			this.roleInfo.assign(ref b.roleInfo);
			this.count = b.count;
			this.rid = b.rid;
			this.fc = b.fc;
			this.guildName = b.guildName ?? string.Empty;
			this.stairSegLevel = b.stairSegLevel;
			this.equipedTitleId = b.equipedTitleId;
			this.mapWorkLayer = b.mapWorkLayer;
		}

		public int Type()
		{
			return 533;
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

		/// <summary>
		/// Renews roleInfo and empties guildName. Numeric fields missing from the stream keep their
		/// previous values.
		/// </summary>
		public void init()
		{
			this.roleInfo = RoleInfo.create();
			this.guildName = string.Empty;
		}

		public static RankRoleDataInfo create()
		{
			return new RankRoleDataInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			int _begin_ = s.size();
			// An empty nested role adds fewer than 3 bytes and is cut off by resizing to _begin_.
			this.roleInfo.marshal(s.marshal1(6));
			if (s.size() - _begin_ < 3)
			{
				s.resize(_begin_);
			}
			if (this.count != 0L)
			{
				s.marshal1(8).marshal(this.count);
			}
			if (this.rid != 0L)
			{
				s.marshal1(12).marshal(this.rid);
			}
			if (this.fc != 0L)
			{
				s.marshal1(16).marshal(this.fc);
			}
			// Tag 21 is (5 << 2) | 1, field 5 with the string wire type. The numeric tags around
			// it use wire type 0.
			if (this.guildName.Length > 0)
			{
				s.marshal1(21).marshal(this.guildName);
			}
			if (this.stairSegLevel != 0)
			{
				// Tags 24, 28 and 32 are fields 6, 7 and 8, matching the last three cases in
				// unmarshal.
				s.marshal1(24).marshal(this.stairSegLevel);
			}
			if (this.equipedTitleId != 0)
			{
				s.marshal1(28).marshal(this.equipedTitleId);
			}
			if (this.mapWorkLayer != 0)
			{
				s.marshal1(32).marshal(this.mapWorkLayer);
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
				int _v = s.unmarshalUInt1();
				int _t = _v & 3;
				int _switch = _v >> 2;
				switch (_switch)
				{
				case 0:
					return s;
				case 1:
					s.unmarshalBean(this.roleInfo, _t);
					break;
				case 2:
					this.count = s.unmarshalLong(_t);
					break;
				case 3:
					this.rid = s.unmarshalLong(_t);
					break;
				case 4:
					this.fc = s.unmarshalLong(_t);
					break;
				case 5:
					// The string reader is given the wire type taken from the tag, as every typed
					// reader here is.
					this.guildName = s.unmarshalString(_t);
					break;
				case 6:
					this.stairSegLevel = s.unmarshalInt(_t);
					break;
				case 7:
					this.equipedTitleId = s.unmarshalInt(_t);
					break;
				case 8:
					this.mapWorkLayer = s.unmarshalInt(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					// Unknown ids are skipped by their wire type.
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
