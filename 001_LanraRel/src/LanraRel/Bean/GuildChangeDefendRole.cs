/*
 * Request bean naming one vaultId and one role id, defendRid, plus pIndex, encoded as tagged
 * fields on an OctetsStream. marshal leaves out any field equal to zero and ends with a 0 byte.
 * unmarshal loops over tags, assigns fields 1, 2 and 62, and skips the others until it reads that
 * 0.
 */
namespace LanraRel.Bean
{
	public class GuildChangeDefendRole : IBean
	{
		public const int BEAN_TYPE = 2124;

		public int pIndex;

		public int vaultId;

		public long defendRid;

		public GuildChangeDefendRole(int vaultId, long defendRid)
		{
			this.vaultId = vaultId;
			this.defendRid = defendRid;
		}

		public GuildChangeDefendRole()
		{
		}

		public void reset()
		{
			vaultId = 0;
			defendRid = 0L;
		}

		public void assign(ref GuildChangeDefendRole b)
		{
			vaultId = b.vaultId;
			defendRid = b.defendRid;
		}

		public int Type()
		{
			return 2124;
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
		}

		public static GuildChangeDefendRole create()
		{
			return new GuildChangeDefendRole();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (vaultId != 0)
			{
				s.marshal1(4).marshal(vaultId);
			}
			if (defendRid != 0L)
			{
				// Tag 8 is field 2 with kind 0, which matches case 2 below, where it is read with
				// unmarshalLong.
				s.marshal1(8).marshal(defendRid);
			}
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty here, so any field absent from the stream keeps the value the object
			// already had.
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
					vaultId = s.unmarshalInt(numType);
					break;
				case 2:
					defendRid = s.unmarshalLong(numType);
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
