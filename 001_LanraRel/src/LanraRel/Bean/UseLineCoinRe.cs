/*
 * Holds a result code, four coin values and pIndex, and converts them to and from tagged fields on
 * an OctetsStream. ret is field 1, the coins are fields 2 to 5, pIndex is field 62, and a zero tag
 * ends the record. Zero values are left out on write.
 */
namespace LanraRel.Bean
{
	public class UseLineCoinRe : IBean
	{
		public const int BEAN_TYPE = 3013;
		public int pIndex;
		public int ret;
		public int coin1;
		public int coin2;
		public int coin3;
		public int coin4;
		public UseLineCoinRe(int ret, int coin1, int coin2, int coin3, int coin4)
		{
			this.ret = ret;
			this.coin1 = coin1;
			this.coin2 = coin2;
			this.coin3 = coin3;
			this.coin4 = coin4;
		}
		public UseLineCoinRe()
		{
		}
		public void reset()
		{
			this.ret = 0;
			this.coin1 = 0;
			this.coin2 = 0;
			this.coin3 = 0;
			this.coin4 = 0;
		}
		public void assign(ref UseLineCoinRe b)
		{
			this.ret = b.ret;
			this.coin1 = b.coin1;
			this.coin2 = b.coin2;
			this.coin3 = b.coin3;
			this.coin4 = b.coin4;
		}
		public int Type()
		{
			return 3013;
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
		}
		public static UseLineCoinRe create()
		{
			UseLineCoinRe result = new UseLineCoinRe();
			return result;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.ret != 0)
			{
				s.marshal1(4).marshal(this.ret);
			}
			// Field numbers differ from UseLineCoin: here coin1 is field 2 (tag 8), while in
			// UseLineCoin it is field 1.
			if (this.coin1 != 0)
			{
				s.marshal1(8).marshal(this.coin1);
			}
			if (this.coin2 != 0)
			{
				s.marshal1(12).marshal(this.coin2);
			}
			if (this.coin3 != 0)
			{
				s.marshal1(16).marshal(this.coin3);
			}
			if (this.coin4 != 0)
			{
				s.marshal1(20).marshal(this.coin4);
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
				// The low two bits give the kind passed to unmarshalInt or unmarshalSkipVar, and
				// the upper bits give the field id. For example, tag 20 reads as field 5 with kind
				// 0, which is coin4.
				int size = num & 3;
				int num2 = num >> 2;
				switch (num2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(size);
					break;
				case 2:
					this.coin1 = s.unmarshalInt(size);
					break;
				case 3:
					this.coin2 = s.unmarshalInt(size);
					break;
				case 4:
					this.coin3 = s.unmarshalInt(size);
					break;
				case 5:
					this.coin4 = s.unmarshalInt(size);
					break;
				default:
					// Unknown ids are skipped, so extra fields from a sender do not stop the loop.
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
