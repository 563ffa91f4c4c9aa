/*
 * Carries one role's arena rank data: a nested RoleInfo, a fight value fc, a role id, win and loss
 * counts and an equipped title id. It uses the tagged stream format. roleInfo is written as a
 * nested bean that is dropped when empty, and the other fields are written only when non-zero.
 * unmarshal reads tags until the zero tag and skips any it does not know.
 */
using System;

namespace LanraRel.Bean
{
	public class RankRoleAreanInfo : IBean
	{
		public const int BEAN_TYPE = 529;

		public int pIndex;

		public RoleInfo roleInfo;

		public long fc;

		public long rid;

		public int successNum;

		public int failNum;

		public int equipedTitleId;

		public RankRoleAreanInfo(RoleInfo roleInfo, long fc, long rid, int successNum, int failNum, int equipedTitleId)
		{
			this.roleInfo = roleInfo ?? RoleInfo.create();
			this.fc = fc;
			this.rid = rid;
			this.successNum = successNum;
			this.failNum = failNum;
			this.equipedTitleId = equipedTitleId;
		}

		public RankRoleAreanInfo()
		{
			// roleInfo must never be null, since reset, assign and marshal use it unconditionally.
			this.roleInfo = RoleInfo.create();
		}

		public void reset()
		{
			this.roleInfo.reset();
			this.fc = 0L;
			this.rid = 0L;
			this.successNum = 0;
			this.failNum = 0;
			this.equipedTitleId = 0;
		}

		/// <summary>
		/// Nested data is copied through roleInfo.assign into this instance's own object. pIndex
		/// stays as it was.
		/// </summary>
		public void assign(ref RankRoleAreanInfo b)
		{
			this.roleInfo.assign(ref b.roleInfo);
			this.fc = b.fc;
			this.rid = b.rid;
			this.successNum = b.successNum;
			this.failNum = b.failNum;
			this.equipedTitleId = b.equipedTitleId;
		}

		public int Type()
		{
			return 529;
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
		/// Only roleInfo is renewed, so scalar fields absent from the stream are not cleared by
		/// unmarshal.
		/// </summary>
		public void init()
		{
			this.roleInfo = RoleInfo.create();
		}

		public static RankRoleAreanInfo create()
		{
			return new RankRoleAreanInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// The stream size is recorded before the nested role so an empty one can be removed
			// again.
			int _begin_ = s.size();
			this.roleInfo.marshal(s.marshal1(6));
			// A role that wrote nothing but its tag and end marker adds fewer than 3 bytes, and
			// the stream is truncated back to _begin_.
			if (s.size() - _begin_ < 3)
			{
				s.resize(_begin_);
			}
			if (this.fc != 0L)
			{
				s.marshal1(8).marshal(this.fc);
			}
			if (this.rid != 0L)
			{
				s.marshal1(12).marshal(this.rid);
			}
			// Field ids skip 4: tags 20, 24 and 28 are fields 5, 6 and 7 for successNum, failNum
			// and equipedTitleId.
			if (this.successNum != 0)
			{
				s.marshal1(20).marshal(this.successNum);
			}
			if (this.failNum != 0)
			{
				s.marshal1(24).marshal(this.failNum);
			}
			if (this.equipedTitleId != 0)
			{
				s.marshal1(28).marshal(this.equipedTitleId);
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
				// For example, tag 24 gives _t 0 and _switch 6, which is failNum. A tag of 16
				// would be field 4 and falls to the default skip.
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
				case 5:
					this.successNum = s.unmarshalInt(_t);
					break;
				case 6:
					this.failNum = s.unmarshalInt(_t);
					break;
				case 7:
					this.equipedTitleId = s.unmarshalInt(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				// Any id without a case, including 4, is skipped according to its wire type.
				default:
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
