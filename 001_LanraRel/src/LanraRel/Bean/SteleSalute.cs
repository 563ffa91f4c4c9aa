/*
 * Bean of type 120080 carrying one integer, index, plus pIndex. Both are encoded as tagged fields,
 * index as field 1 and pIndex as field 62, each omitted when zero, and a zero byte closes the
 * bean. unmarshal reads those tags back until the zero byte and skips unknown ones by their type
 * bits.
 */
namespace LanraRel.Bean
{
	public class SteleSalute : IBean
	{
		public const int BEAN_TYPE = 120080;

		public int pIndex;

		public int index;

		public SteleSalute(int index)
		{
			this.index = index;
		}

		public SteleSalute()
		{
		}

		public void reset()
		{
			this.index = 0;
		}

		/// <summary>
		/// assign copies index only; this object's pIndex is kept.
		/// </summary>
		public void assign(ref SteleSalute b)
		{
			this.index = b.index;
		}

		public int Type()
		{
			return SteleSalute.BEAN_TYPE;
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

		public static SteleSalute create()
		{
			SteleSalute steleSalute = new SteleSalute();
			return steleSalute;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// For example, index 3 with pIndex 0 writes tag 4, the value 3, and then the end byte
			// 0.
			if (this.index != 0)
			{
				s.marshal1(4).marshal(this.index);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty here, so decoding overwrites only the fields present in the stream.
			this.init();
			while (true)
			{
				int tag = s.unmarshalUInt1();
				int type = tag & 3;
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
					}
					case 1:
					{
						this.index = s.unmarshalInt(type);
						break;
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
