/*
 * Holds one guild's ranking entry and converts it to and from an OctetsStream in a tagged format.
 * marshal writes each non-default field as a one-byte tag followed by its value, and ends the
 * record with a zero tag. In each tag the high six bits are the field id and the low two bits are
 * the wire type. unmarshal reads tags in a loop, dispatches on the field id and stops at the zero
 * tag. pIndex travels as field 62 next to the guild fields.
 */
using System;

namespace LanraRel.Bean
{
	public class RankGuildInfo : IBean
	{
		/// <summary>
		/// Type() returns this same number, so the two must be kept equal.
		/// </summary>
		public const int BEAN_TYPE = 2147287300;

		public int pIndex;

		public long id;

		public string name;

		public int level;

		public int prosperity;

		public int score;

		public int maxMemberNum;

		public int curMemberNum;

		public int applyConfig;

		public long data;

		public int logo1;

		public int logo2;

		public RankGuildInfo(long id, string name, int level, int prosperity, int score, int maxMemberNum, int curMemberNum, int applyConfig, long data, int logo1, int logo2)
		{
			this.id = id;
			// A null name becomes empty because marshal reads name.Length, which would throw on
			// null.
			this.name = name ?? string.Empty;
			this.level = level;
			this.prosperity = prosperity;
			this.score = score;
			this.maxMemberNum = maxMemberNum;
			this.curMemberNum = curMemberNum;
			this.applyConfig = applyConfig;
			this.data = data;
			this.logo1 = logo1;
			this.logo2 = logo2;
		}

		public RankGuildInfo()
		{
			this.name = string.Empty;
		}

		/// <summary>
		/// Returns the guild fields to their defaults but leaves pIndex as it was.
		/// </summary>
		public void reset()
		{
			this.id = 0L;
			this.name = string.Empty;
			this.level = 0;
			this.prosperity = 0;
			this.score = 0;
			this.maxMemberNum = 0;
			this.curMemberNum = 0;
			this.applyConfig = 0;
			this.data = 0L;
			this.logo1 = 0;
			this.logo2 = 0;
		}

		/// <summary>
		/// Copies b field by field, except pIndex. A null name in b is stored as empty.
		/// </summary>
		public void assign(ref RankGuildInfo b)
		{
			this.id = b.id;
			this.name = b.name ?? string.Empty;
			this.level = b.level;
			this.prosperity = b.prosperity;
			this.score = b.score;
			this.maxMemberNum = b.maxMemberNum;
			this.curMemberNum = b.curMemberNum;
			this.applyConfig = b.applyConfig;
			this.data = b.data;
			this.logo1 = b.logo1;
			this.logo2 = b.logo2;
		}

		public int Type()
		{
			return 2147287300;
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
		/// Only name is cleared here, and unmarshal calls this first. Numeric fields missing from
		/// the incoming stream therefore keep whatever value the instance already held.
		/// </summary>
		public void init()
		{
			this.name = string.Empty;
		}

		public static RankGuildInfo create()
		{
			return new RankGuildInfo();
		}

		/// <summary>
		/// Fields that are 0, and an empty name, are not written at all. Tag 4 is (1 &lt;&lt; 2) |
		/// 0, field 1 with wire type 0. Tag 9 is (2 &lt;&lt; 2) | 1, field 2 with the string wire
		/// type 1. The remaining tags 12 to 48 are fields 3, 4 and 6 to 12.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.id != 0L)
			{
				s.marshal1(4).marshal(this.id);
			}
			if (this.name.Length > 0)
			{
				s.marshal1(9).marshal(this.name);
			}
			if (this.level != 0)
			{
				s.marshal1(12).marshal(this.level);
			}
			if (this.prosperity != 0)
			{
				s.marshal1(16).marshal(this.prosperity);
			}
			if (this.score != 0)
			{
				s.marshal1(24).marshal(this.score);
			}
			if (this.maxMemberNum != 0)
			{
				s.marshal1(28).marshal(this.maxMemberNum);
			}
			if (this.curMemberNum != 0)
			{
				s.marshal1(32).marshal(this.curMemberNum);
			}
			if (this.applyConfig != 0)
			{
				s.marshal1(36).marshal(this.applyConfig);
			}
			if (this.data != 0L)
			{
				s.marshal1(40).marshal(this.data);
			}
			if (this.logo1 != 0)
			{
				s.marshal1(44).marshal(this.logo1);
			}
			if (this.logo2 != 0)
			{
				s.marshal1(48).marshal(this.logo2);
			}
			// 248 is 62 << 2, which unmarshal's case 62 maps back to pIndex.
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			// This zero tag is what unmarshal's case 0 waits for to end the record.
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int _v = s.unmarshalUInt1();
				// The low two bits are the wire type handed to the typed reader, and the rest is
				// the field id. For example, tag 24 gives _t 0 and _switch 6, so the value lands
				// in score.
				int _t = _v & 3;
				int _switch = _v >> 2;
				switch (_switch)
				{
				case 0:
					return s;
				case 1:
					this.id = s.unmarshalLong(_t);
					break;
				case 2:
					this.name = s.unmarshalString(_t);
					break;
				case 3:
					this.level = s.unmarshalInt(_t);
					break;
				case 4:
					this.prosperity = s.unmarshalInt(_t);
					break;
				case 6:
					this.score = s.unmarshalInt(_t);
					break;
				case 7:
					this.maxMemberNum = s.unmarshalInt(_t);
					break;
				case 8:
					this.curMemberNum = s.unmarshalInt(_t);
					break;
				case 9:
					this.applyConfig = s.unmarshalInt(_t);
					break;
				case 10:
					this.data = s.unmarshalLong(_t);
					break;
				case 11:
					this.logo1 = s.unmarshalInt(_t);
					break;
				case 12:
					this.logo2 = s.unmarshalInt(_t);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(_t);
					break;
				// Ids with no case, such as 5 here, are skipped according to their wire type, so
				// records that carry extra fields still parse.
				default:
					s.unmarshalSkipVar(_t);
					break;
				}
			}
		}
	}
}
