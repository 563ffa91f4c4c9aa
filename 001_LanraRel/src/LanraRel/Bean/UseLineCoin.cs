/*
 * Holds four integer coin values, a string and pIndex, and writes them to an OctetsStream as
 * tagged fields 1 to 5 and 62, followed by a zero tag. Unmarshal reads tags until the zero one and
 * stores each known field. Zero integers and the empty string are not written.
 */
namespace LanraRel.Bean
{
	public class UseLineCoin : IBean
	{
		public const int BEAN_TYPE = 3012;
		public int pIndex;
		public int coin1;
		public int coin2;
		public int coin3;
		public int coin4;
		public string osType;
		public UseLineCoin(int coin1, int coin2, int coin3, int coin4, string osType)
		{
			this.coin1 = coin1;
			this.coin2 = coin2;
			this.coin3 = coin3;
			this.coin4 = coin4;
			// marshal reads osType.Length, so every constructor, reset, assign and init replace
			// null with string.Empty.
			this.osType = ((osType == null) ? string.Empty : osType);
		}
		public UseLineCoin()
		{
			this.osType = string.Empty;
		}
		public void reset()
		{
			this.coin1 = 0;
			this.coin2 = 0;
			this.coin3 = 0;
			this.coin4 = 0;
			this.osType = string.Empty;
		}
		public void assign(ref UseLineCoin b)
		{
			this.coin1 = b.coin1;
			this.coin2 = b.coin2;
			this.coin3 = b.coin3;
			this.coin4 = b.coin4;
			this.osType = ((b.osType == null) ? string.Empty : b.osType);
		}
		public int Type()
		{
			return 3012;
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
			return 512;
		}
		public void init()
		{
			this.osType = string.Empty;
		}
		public static UseLineCoin create()
		{
			UseLineCoin result = new UseLineCoin();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.coin1 != 0)
			{
				s.marshal1(4).marshal(this.coin1);
			}
			if (this.coin2 != 0)
			{
				s.marshal1(8).marshal(this.coin2);
			}
			if (this.coin3 != 0)
			{
				s.marshal1(12).marshal(this.coin3);
			}
			if (this.coin4 != 0)
			{
				s.marshal1(16).marshal(this.coin4);
			}
			if (this.osType.Length > 0)
			{
				// Tag 21 is field 5 with kind 1, the kind used here for strings. The integer tags
				// 4, 8, 12 and 16 are fields 1 to 4 with kind 0.
				s.marshal1(21).marshal(this.osType);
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
				int num = s.unmarshalUInt1();
				int size = num & 3;
				int num2 = num >> 2;
				switch (num2)
				{
				case 0:
					return s;
				case 1:
					this.coin1 = s.unmarshalInt(size);
					break;
				case 2:
					this.coin2 = s.unmarshalInt(size);
					break;
				case 3:
					this.coin3 = s.unmarshalInt(size);
					break;
				case 4:
					this.coin4 = s.unmarshalInt(size);
					break;
				case 5:
					this.osType = s.unmarshalString(size);
					break;
				default:
					// Field 62 is pIndex, written with tag 248. Any other id is skipped by its
					// kind, so extra fields do not break reading.
					if (num2 != 62)
					{
						s.unmarshalSkipVar(size);
					}
					else
					{
						this.pIndex = s.unmarshalInt(size);
					}
					break;
				}
			}
		}
	}
}
