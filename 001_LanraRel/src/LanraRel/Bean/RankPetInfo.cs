/*
 * Pairs a RoleInfo and a RankOnePet with a role id and a pet FC value. Both nested beans are
 * written inline after a tag with wire type 2, each closed by its own zero tag, and are read back
 * through unmarshalBean. The constructors and init always give roleInfo and pet an object, since
 * reset, assign and marshal call into both without null checks.
 */
using System;

namespace LanraRel.Bean
{
	public class RankPetInfo : IBean
	{
		public const int BEAN_TYPE = 526;

		public int pIndex;

		public RoleInfo roleInfo;

		public RankOnePet pet;

		public long rid;

		public long petFC;

		public RankPetInfo(RoleInfo roleInfo, RankOnePet pet, long rid, long petFC)
		{
			// A null argument is replaced by a fresh empty bean.
			this.roleInfo = roleInfo ?? RoleInfo.create();
			this.pet = pet ?? RankOnePet.create();
			this.rid = rid;
			this.petFC = petFC;
		}

		public RankPetInfo()
		{
			this.roleInfo = RoleInfo.create();
			this.pet = RankOnePet.create();
		}

		public void reset()
		{
			this.roleInfo.reset();
			this.pet.reset();
			this.rid = 0L;
			this.petFC = 0L;
		}

		/// <summary>
		/// Copies into this instance's own nested objects through their assign, so roleInfo and pet
		/// keep pointing at this instance's objects.
		/// </summary>
		public void assign(ref RankPetInfo b)
		{
			this.roleInfo.assign(ref b.roleInfo);
			this.pet.assign(ref b.pet);
			this.rid = b.rid;
			this.petFC = b.petFC;
		}

		public int Type()
		{
			return 526;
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
		/// Replaces the nested beans with new objects instead of resetting them. References taken
		/// earlier from roleInfo or pet do not see what unmarshal reads next.
		/// </summary>
		public void init()
		{
			this.roleInfo = RoleInfo.create();
			this.pet = RankOnePet.create();
		}

		public static RankPetInfo create()
		{
			return new RankPetInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// The stream size before the nested bean is kept so the write can be undone.
			int _begin_ = s.size();
			this.roleInfo.marshal(s.marshal1(6));
			// An empty nested bean adds only its tag and its zero terminator, fewer than 3 bytes.
			// The stream is then cut back to _begin_, so the field is omitted just like a zero
			// scalar.
			if (s.size() - _begin_ < 3)
			{
				s.resize(_begin_);
			}
			_begin_ = s.size();
			// 10 is (2 << 2) | 2, field 2 with the nested-bean wire type.
			this.pet.marshal(s.marshal1(10));
			if (s.size() - _begin_ < 3)
			{
				s.resize(_begin_);
			}
			if (this.rid != 0L)
			{
				// Tag 24 is field 6 and tag 28 below is field 7, matching cases 6 and 7 in
				// unmarshal.
				s.marshal1(24).marshal(this.rid);
			}
			if (this.petFC != 0L)
			{
				s.marshal1(28).marshal(this.petFC);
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
					s.unmarshalBean(this.pet, _t);
					break;
				case 6:
					this.rid = s.unmarshalLong(_t);
					break;
				case 7:
					this.petFC = s.unmarshalLong(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				default:
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
