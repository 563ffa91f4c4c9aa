/*
 * Carries one integer, existTimeMs, plus the shared pIndex field, as a tagged bean of type 120084.
 * marshal writes each non-zero field as a one-byte tag followed by its value, then closes with a
 * zero tag. unmarshal reads tags until that zero tag, stores fields 1 and 62, and skips any other
 * field.
 */
namespace LanraRel.Bean
{
	public class SteleChestAppear : IBean
	{
		public const int BEAN_TYPE = 120084;

		public int pIndex;

		public int existTimeMs;

		public SteleChestAppear(int existTimeMs)
		{
			this.existTimeMs = existTimeMs;
		}

		public SteleChestAppear()
		{
		}

		public void reset()
		{
			this.existTimeMs = 0;
		}

		public void assign(ref SteleChestAppear b)
		{
			this.existTimeMs = b.existTimeMs;
		}

		public int Type()
		{
			return SteleChestAppear.BEAN_TYPE;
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

		public static SteleChestAppear create()
		{
			SteleChestAppear steleChestAppear = new SteleChestAppear();
			return steleChestAppear;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A zero value is not written at all, so the reader sees it only as an absent field.
			if (this.existTimeMs != 0)
			{
				s.marshal1(4).marshal(this.existTimeMs);
			}
			if (this.pIndex != 0)
			{
				// Tag 248 is field 62 (248 >> 2) with type 0. pIndex goes after the bean's own
				// fields and just before the end tag.
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream s)
		{
			// init does nothing here. A field missing from the stream therefore keeps the value
			// the object already had, and a fresh object from create() has zeros for absent
			// fields.
			this.init();
			while (true)
			{
				int tag = s.unmarshalUInt1();
				int type = tag & 3;
				// The upper six bits give the field number and the low two bits the value type.
				// For example, tag 4 gives field 1 with type 0, and tag 0 ends the bean.
				switch (tag >> 2)
				{
					case 0:
					{
						return s;
					}
					case 1:
					{
						this.existTimeMs = s.unmarshalInt(type);
						break;
					}
					case 62:
					{
						this.pIndex = s.unmarshalInt(type);
						break;
					}
					default:
					{
						// Unknown field numbers are skipped using their type bits, so a stream
						// that carries extra fields still decodes.
						s.unmarshalSkipVar(type);
						break;
					}
				}
			}
		}
	}
}
