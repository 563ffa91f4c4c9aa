/*
 * Reply bean carrying an int result code, ret, and pIndex. A zero ret is not written, so a
 * receiver decoding into a new instance sees 0 whether or not the field was sent.
 */
namespace LanraRel.Bean
{
	public class GuildChangeDefendRoleRe : IBean
	{
		public const int BEAN_TYPE = 2125;

		public int pIndex;

		public int ret;

		public GuildChangeDefendRoleRe(int ret)
		{
			this.ret = ret;
		}

		public GuildChangeDefendRoleRe()
		{
		}

		public void reset()
		{
			ret = 0;
		}

		public void assign(ref GuildChangeDefendRoleRe b)
		{
			ret = b.ret;
		}

		public int Type()
		{
			return 2125;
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

		public static GuildChangeDefendRoleRe create()
		{
			return new GuildChangeDefendRoleRe();
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				// Tag 4 splits into field id 1 and kind 0, the pair that case 1 of unmarshal
				// expects.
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
				// A 0 tag ends the loop; tag 248 (id 62) carries pIndex.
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
				default:
					s.unmarshalSkipVar(numType);
					break;
				}
			}
		}
	}
}
