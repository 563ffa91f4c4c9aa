/*
 * Reply bean for a completed gate: a result code ret, a rank, a nested Award, an int
 * guildContribution, and pIndex. marshal writes the numbers only when non-zero and the award only
 * when its entry takes 3 bytes or more, then a 0 byte. unmarshal decodes the award into a new
 * Award made by init.
 */
namespace LanraRel.Bean
{
	public class GuildFamGateComplete : IBean
	{
		public const int BEAN_TYPE = 2008;

		public int pIndex;

		public int ret;

		public int rank;

		public Award award;

		public int guildContribution;

		/// <summary>
		/// The award argument is stored; a null award is replaced by a new empty Award.
		/// </summary>
		public GuildFamGateComplete(int ret, int rank, Award award, int guildContribution)
		{
			this.ret = ret;
			this.rank = rank;
			this.award = award ?? Award.create();
			this.guildContribution = guildContribution;
		}

		public GuildFamGateComplete()
		{
			award = Award.create();
		}

		public void reset()
		{
			ret = 0;
			rank = 0;
			award.reset();
			guildContribution = 0;
		}

		public void assign(ref GuildFamGateComplete b)
		{
			ret = b.ret;
			rank = b.rank;
			// The award reference here does not change; b's award is passed to this award's
			// assign.
			award.assign(ref b.award);
			guildContribution = b.guildContribution;
		}

		public int Type()
		{
			return 2008;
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
			return 1024;
		}

		public void init()
		{
			award = Award.create();
		}

		public static GuildFamGateComplete create()
		{
			return new GuildFamGateComplete();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}
			if (rank != 0)
			{
				s.marshal1(8).marshal(rank);
			}
			// Tag 14 is field 3 with kind 2. If the award and that tag together add under 3 bytes,
			// as a bean writing only its 0 terminator would, the entry is cut off.
			int position = s.size();
			award.marshal(s.marshal1(14));
			if (s.size() - position < 3)
			{
				s.resize(position);
			}
			if (guildContribution != 0)
			{
				s.marshal1(16).marshal(guildContribution);
			}
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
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
					ret = s.unmarshalInt(numType);
					break;
				case 2:
					rank = s.unmarshalInt(numType);
					break;
				case 3:
					s.unmarshalBean(award, numType);
					break;
				case 4:
					guildContribution = s.unmarshalInt(numType);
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
