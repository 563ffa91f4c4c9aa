/*
 * Couples a RoleInfo with an achievement count and a role id, serialized in the tagged format.
 * roleInfo is nested as field 1 with wire type 2, and count and rid are written as longs only when
 * non-zero. unmarshal rebuilds roleInfo through unmarshalBean and stops at the zero tag.
 */
using System;

namespace LanraRel.Bean
{
	public class RankRoleAchievementCountInfo : IBean
	{
		public const int BEAN_TYPE = 532;

		public int pIndex;

		public RoleInfo roleInfo;

		public long count;

		public long rid;

		public RankRoleAchievementCountInfo(RoleInfo roleInfo, long count, long rid)
		{
			this.roleInfo = roleInfo ?? RoleInfo.create();
			this.count = count;
			this.rid = rid;
		}

		public RankRoleAchievementCountInfo()
		{
			// roleInfo always gets an object, because reset, assign and marshal call it directly.
			this.roleInfo = RoleInfo.create();
		}

		public void reset()
		{
			this.roleInfo.reset();
			this.count = 0L;
			this.rid = 0L;
		}

		/// <summary>
		/// Copies through roleInfo's own assign, so this instance keeps its roleInfo object. pIndex
		/// is not copied.
		/// </summary>
		public void assign(ref RankRoleAchievementCountInfo b)
		{
			this.roleInfo.assign(ref b.roleInfo);
			this.count = b.count;
			this.rid = b.rid;
		}

		public int Type()
		{
			return 532;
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
		/// A fresh RoleInfo replaces the old one, so count and rid missing from the stream keep
		/// their prior values.
		/// </summary>
		public void init()
		{
			this.roleInfo = RoleInfo.create();
		}

		public static RankRoleAchievementCountInfo create()
		{
			return new RankRoleAchievementCountInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			int _begin_ = s.size();
			// If the nested roleInfo added fewer than 3 bytes (its tag and end marker only), the
			// stream is rolled back so an empty role is omitted.
			this.roleInfo.marshal(s.marshal1(6));
			if (s.size() - _begin_ < 3)
			{
				s.resize(_begin_);
			}
			if (this.count != 0L)
			{
				// Tag 8 is field 2 (count) and tag 12 below is field 3 (rid), both with wire type
				// 0.
				s.marshal1(8).marshal(this.count);
			}
			if (this.rid != 0L)
			{
				s.marshal1(12).marshal(this.rid);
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
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					// Unknown field ids are skipped by wire type.
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
