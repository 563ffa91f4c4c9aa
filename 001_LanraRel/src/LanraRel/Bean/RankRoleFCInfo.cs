/*
 * Pairs a RoleInfo with a fight value and a role id for fight-value rankings, in the tagged stream
 * format. roleInfo is nested as field 1 and removed when empty, fc and rid are fields 2 and 3
 * written only when non-zero, and a zero tag ends the record.
 */
using System;

namespace LanraRel.Bean
{
	public class RankRoleFCInfo : IBean
	{
		public const int BEAN_TYPE = 525;

		public int pIndex;

		public RoleInfo roleInfo;

		public long fc;

		public long rid;

		public RankRoleFCInfo(RoleInfo roleInfo, long fc, long rid)
		{
			this.roleInfo = roleInfo ?? RoleInfo.create();
			this.fc = fc;
			this.rid = rid;
		}

		public RankRoleFCInfo()
		{
			// roleInfo always gets an object, since reset, assign and marshal dereference it.
			this.roleInfo = RoleInfo.create();
		}

		public void reset()
		{
			this.roleInfo.reset();
			this.fc = 0L;
			this.rid = 0L;
		}

		public void assign(ref RankRoleFCInfo b)
		{
			// Nested data is copied into this instance's own roleInfo. pIndex is left alone.
			this.roleInfo.assign(ref b.roleInfo);
			this.fc = b.fc;
			this.rid = b.rid;
		}

		public int Type()
		{
			return 525;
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
			// Only roleInfo is renewed, so fc and rid missing from the stream keep old values.
			this.roleInfo = RoleInfo.create();
		}

		public static RankRoleFCInfo create()
		{
			return new RankRoleFCInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			int _begin_ = s.size();
			this.roleInfo.marshal(s.marshal1(6));
			// Fewer than 3 new bytes means the role wrote only its tag and end marker, so that
			// output is removed.
			if (s.size() - _begin_ < 3)
			{
				s.resize(_begin_);
			}
			if (this.fc != 0L)
			{
				// Tag 8 is field 2 and tag 12 below is field 3, both wire type 0.
				s.marshal1(8).marshal(this.fc);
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
					this.fc = s.unmarshalLong(_t);
					break;
				case 3:
					this.rid = s.unmarshalLong(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					// Unknown ids are skipped by wire type.
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
