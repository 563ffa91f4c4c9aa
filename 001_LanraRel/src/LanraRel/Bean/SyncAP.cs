/*
 * Bean of type 225 carrying newAp, serverTimeInMS and buyCount, plus pIndex. marshal writes them
 * as fields 1, 2, 3 and 62 (tags 4, 8, 12 and 248), each only when non-zero, then the zero end
 * tag. unmarshal reads the same field numbers back, using unmarshalLong for the 64-bit time, and
 * skips unknown fields.
 */
namespace LanraRel.Bean
{
	public class SyncAP : IBean
	{
		public const int BEAN_TYPE = 225;

		public int pIndex;

		public int newAp;

		public long serverTimeInMS;

		public int buyCount;

		public SyncAP(int newAp, long serverTimeInMS, int buyCount)
		{
			this.newAp = newAp;
			this.serverTimeInMS = serverTimeInMS;
			this.buyCount = buyCount;
		}

		public SyncAP()
		{
		}

		/// <summary>
		/// pIndex is left unchanged by reset and is not copied by assign.
		/// </summary>
		public void reset()
		{
			this.newAp = 0;
			this.serverTimeInMS = 0L;
			this.buyCount = 0;
		}

		public void assign(ref SyncAP b)
		{
			this.newAp = b.newAp;
			this.serverTimeInMS = b.serverTimeInMS;
			this.buyCount = b.buyCount;
		}

		public int Type()
		{
			return SyncAP.BEAN_TYPE;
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

		public static SyncAP create()
		{
			SyncAP syncAP = new SyncAP();
			return syncAP;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (this.newAp != 0)
			{
				s.marshal1(4).marshal(this.newAp);
			}
			if (this.serverTimeInMS != 0L)
			{
				// Tag 8 is field 2 with type 0. The value is written through the long overload of
				// marshal.
				s.marshal1(8).marshal(this.serverTimeInMS);
			}
			if (this.buyCount != 0)
			{
				s.marshal1(12).marshal(this.buyCount);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// Nothing is cleared before decoding. A value left out of the stream because it was
			// zero keeps the old value in place.
			this.init();
			while (true)
			{
				int tag = s.unmarshalUInt1();
				int type = tag & 3;
				// For example, tag 12 gives 12 >> 2 = 3, which selects buyCount, with 12 & 3 = 0
				// as its type.
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
					}
					case 1:
					{
						this.newAp = s.unmarshalInt(type);
						break;
					}
					case 2:
					{
						// Field 2 is read as a long, matching the 64-bit serverTimeInMS written by
						// marshal.
						this.serverTimeInMS = s.unmarshalLong(type);
						break;
					}
					case 3:
					{
						this.buyCount = s.unmarshalInt(type);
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
