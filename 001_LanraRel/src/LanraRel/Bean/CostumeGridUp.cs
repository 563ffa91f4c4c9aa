/*
 * Carries one grid id as a tagged-field message. marshal writes each nonzero field as a tag byte
 * and its value, then a zero byte. unmarshal reads tag bytes until that zero, taking the top six
 * bits of each tag as the field id and the low two bits as the value kind.
 */
using System;

namespace LanraRel.Bean
{
	public class CostumeGridUp : IBean
	{
		public const int BEAN_TYPE = 3206;
		public int pIndex;

		public int gridId;

		public CostumeGridUp(int gridId)
		{
			this.gridId = gridId;
		}

		public CostumeGridUp()
		{
		}

		public virtual void reset()
		{
			gridId = 0;
		}

		public virtual void assign(ref CostumeGridUp b)
		{
			gridId = b.gridId;
		}

		public virtual int Type()
		{
			return BEAN_TYPE;
		}

		public virtual int reType()
		{
			return 0;
		}

		public virtual int initSize()
		{
			return 64;
		}

		public virtual int getPIndex()
		{
			return pIndex;
		}

		public virtual void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}

		public virtual int maxSize()
		{
			return 256;
		}

		public virtual void init()
		{
		}

		public static CostumeGridUp create()
		{
			var o = new CostumeGridUp();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (gridId != 0)
			{
				s.marshal1(4).marshal(gridId);
			}

			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}

			return s.marshal1(0);
		}

		public virtual OctetsStream unmarshal(OctetsStream s)
		{
			init();

			for (; ; )
			{
				var a = s.unmarshalUInt1();

				var b = a & 3;

				// Tag 4 decodes to field 1 and tag 248 to field 62. Ids other than 0, 1 and 62 are
				// skipped by kind. Because init is empty here, a field absent from the stream
				// keeps its previous value.
				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						gridId = s.unmarshalInt(b);
						break;
					case 62:
						pIndex = s.unmarshalInt(b);
						break;
					default:
						s.unmarshalSkipVar(b);
						break;
				}
			}
		}
	}
}
