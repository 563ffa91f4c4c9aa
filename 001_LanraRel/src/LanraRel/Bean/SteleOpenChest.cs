/*
 * Bean of type 120082 with no payload besides pIndex. It is encoded as an optional field-62 tag
 * and value followed by the zero end tag. unmarshal loops over tags until that end tag, keeps
 * field 62, and skips every other field by its type bits.
 */
namespace LanraRel.Bean
{
	public class SteleOpenChest : IBean
	{
		public const int BEAN_TYPE = 120082;

		public int pIndex;

		public SteleOpenChest()
		{
		}

		public void reset()
		{
		}

		public void assign(ref SteleOpenChest b)
		{
		}

		public int Type()
		{
			return SteleOpenChest.BEAN_TYPE;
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
			return 256;
		}

		public void init()
		{
		}

		public static SteleOpenChest create()
		{
			SteleOpenChest steleOpenChest = new SteleOpenChest();
			return steleOpenChest;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A zero pIndex is omitted. On decode, pIndex then stays unchanged, because init does
			// not touch it.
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
				int tag = s.unmarshalUInt1();
				int type = tag & 3;
				// For example, tag 248 gives 248 >> 2 = 62 and 248 & 3 = 0, so pIndex is read with
				// type 0.
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
					}
					case 62:
					{
						this.pIndex = s.unmarshalInt(type);
						break;
					}
					default:
					{
						s.unmarshalSkipVar(type);
						break;
					}
				}
			}
		}
	}
}
