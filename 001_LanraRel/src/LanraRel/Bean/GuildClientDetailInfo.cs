/*
 * Holds a guild summary for the client: id, name, several counters, declaration text, a nested
 * leader bean, state and two logo values. marshal writes fields 1 to 13 in order (there is no 5),
 * leaving out zero numbers, empty strings and a leader that encodes empty, then writes pIndex as
 * 62 and a 0 terminator. unmarshal decodes into a leader created by init. The constructors, assign
 * and reset keep both strings non-null, because marshal reads their Length.
 */
namespace LanraRel.Bean
{
	public class GuildClientDetailInfo : IBean
	{
		public const int BEAN_TYPE = 2147287318;

		public int pIndex;

		public long id;

		public string name;

		public int level;

		public int prosperity;

		public int rank;

		public int maxMemberNum;

		public int curMemberNum;

		public string declaration;

		public RoleInfoWithFC leader;

		public int state;

		public int logo1;

		public int logo2;

		/// <summary>
		/// The leader argument is stored as given.
		/// </summary>
		public GuildClientDetailInfo(long id, string name, int level, int prosperity, int rank, int maxMemberNum, int curMemberNum, string declaration, RoleInfoWithFC leader, int state, int logo1, int logo2)
		{
			this.id = id;
			this.name = name ?? string.Empty;
			this.level = level;
			this.prosperity = prosperity;
			this.rank = rank;
			this.maxMemberNum = maxMemberNum;
			this.curMemberNum = curMemberNum;
			this.declaration = declaration ?? string.Empty;
			this.leader = leader;
			this.state = state;
			this.logo1 = logo1;
			this.logo2 = logo2;
		}

		public GuildClientDetailInfo()
		{
			name = string.Empty;
			declaration = string.Empty;
			// A default-built instance owns a leader, so reset, assign and unmarshal always have
			// an object to write into.
			leader = RoleInfoWithFC.create();
		}

		public void reset()
		{
			id = 0L;
			name = string.Empty;
			level = 0;
			prosperity = 0;
			rank = 0;
			maxMemberNum = 0;
			curMemberNum = 0;
			declaration = string.Empty;
			leader.reset();
			state = 0;
			logo1 = 0;
			logo2 = 0;
		}

		public void assign(ref GuildClientDetailInfo b)
		{
			id = b.id;
			name = b.name ?? string.Empty;
			level = b.level;
			prosperity = b.prosperity;
			rank = b.rank;
			maxMemberNum = b.maxMemberNum;
			curMemberNum = b.curMemberNum;
			declaration = b.declaration ?? string.Empty;
			// The leader reference held here does not change; b's leader is passed to its assign.
			leader.assign(ref b.leader);
			state = b.state;
			logo1 = b.logo1;
			logo2 = b.logo2;
		}

		public int Type()
		{
			return 2147287318;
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
			return pIndex;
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
			name = string.Empty;
			declaration = string.Empty;
			leader = RoleInfoWithFC.create();
		}

		public static GuildClientDetailInfo create()
		{
			return new GuildClientDetailInfo();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (id != 0L)
			{
				s.marshal1(4).marshal(id);
			}
			if (name.Length > 0)
			{
				// Tag 9 is field 2 with kind 1, the kind used for strings. Tag 37 likewise gives
				// field 9 with kind 1.
				s.marshal1(9).marshal(name);
			}
			if (level != 0)
			{
				s.marshal1(12).marshal(level);
			}
			if (prosperity != 0)
			{
				s.marshal1(16).marshal(prosperity);
			}
			if (rank != 0)
			{
				s.marshal1(24).marshal(rank);
			}
			if (maxMemberNum != 0)
			{
				s.marshal1(28).marshal(maxMemberNum);
			}
			if (curMemberNum != 0)
			{
				s.marshal1(32).marshal(curMemberNum);
			}
			if (declaration.Length > 0)
			{
				s.marshal1(37).marshal(declaration);
			}
			// Records the size before the leader entry so that entry can be cut back. A nested
			// bean that writes only its 0 terminator adds two bytes together with tag 42 (field
			// 10, kind 2). Anything under 3 bytes is removed, so an empty leader is not sent.
			int position = s.size();
			leader.marshal(s.marshal1(42));
			if (s.size() - position < 3)
			{
				s.resize(position);
			}
			if (state != 0)
			{
				s.marshal1(44).marshal(state);
			}
			if (logo1 != 0)
			{
				s.marshal1(48).marshal(logo1);
			}
			if (logo2 != 0)
			{
				s.marshal1(52).marshal(logo2);
			}
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init puts in a new leader and empty strings. The number fields are not reset here.
			init();
			while (true)
			{
				int tag = s.unmarshalUInt1();
				int numType = tag & 3;
				switch (tag >> 2)
				{
				case 0:
					return s;
				case 1:
					id = s.unmarshalLong(numType);
					break;
				case 2:
					name = s.unmarshalString(numType);
					break;
				case 3:
					level = s.unmarshalInt(numType);
					break;
				case 4:
					prosperity = s.unmarshalInt(numType);
					break;
				// Ids jump from 4 to 6, so an incoming field 5 falls to the default case and is
				// skipped.
				case 6:
					rank = s.unmarshalInt(numType);
					break;
				case 7:
					maxMemberNum = s.unmarshalInt(numType);
					break;
				case 8:
					curMemberNum = s.unmarshalInt(numType);
					break;
				case 9:
					declaration = s.unmarshalString(numType);
					break;
				case 10:
					s.unmarshalBean(leader, numType);
					break;
				case 11:
					state = s.unmarshalInt(numType);
					break;
				case 12:
					logo1 = s.unmarshalInt(numType);
					break;
				case 13:
					logo2 = s.unmarshalInt(numType);
					break;
				case 62:
					pIndex = s.unmarshalInt(numType);
					break;
				default:
					s.unmarshalSkipVar(numType);
					break;
				}
			}
		}
	}
}
