/*
 * Reply bean holding one int result code, ret, plus pIndex. marshal writes ret as field 1 and
 * pIndex as field 62, each only when non-zero, then a 0 terminator. unmarshal reads tags back
 * until that terminator.
 */
namespace LanraRel.Bean
{
	public class GuildChangeCellarDefendRolesRe : IBean
	{
		public const int BEAN_TYPE = 2147;

		public int pIndex;

		public int ret;

		public GuildChangeCellarDefendRolesRe(int ret)
		{
			this.ret = ret;
		}

		public GuildChangeCellarDefendRolesRe()
		{
		}

		/// <summary>
		/// reset and assign touch only ret, so pIndex keeps its current value.
		/// </summary>
		public void reset()
		{
			ret = 0;
		}

		public void assign(ref GuildChangeCellarDefendRolesRe b)
		{
			ret = b.ret;
		}

		public int Type()
		{
			return 2147;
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

		public static GuildChangeCellarDefendRolesRe create()
		{
			return new GuildChangeCellarDefendRolesRe();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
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
				case 62:
					pIndex = s.unmarshalInt(numType);
					break;
				// Field ids without a case are skipped according to their kind, so the loop can
				// still reach the terminator.
				default:
					s.unmarshalSkipVar(numType);
					break;
				}
			}
		}
	}
}
