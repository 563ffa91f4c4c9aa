/*
 * Carries a single int result code ret as field 1 and pIndex as field 62. marshal omits zero
 * values and finishes with a zero byte, and that zero byte is what ends the unmarshal loop.
 */
using System;

namespace LanraRel.Bean
{
	public class CostumeGridUpRe : IBean
	{
		public const int BEAN_TYPE = 3207;
		public int pIndex;

		public int ret;

		public CostumeGridUpRe(int ret)
		{
			this.ret = ret;
		}

		public CostumeGridUpRe()
		{
		}

		/// <summary>
		/// Only ret is cleared here; pIndex is left as is, and assign does not copy it either.
		/// </summary>
		public virtual void reset()
		{
			ret = 0;
		}

		public virtual void assign(ref CostumeGridUpRe b)
		{
			ret = b.ret;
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

		public static CostumeGridUpRe create()
		{
			var o = new CostumeGridUpRe();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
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

		public virtual OctetsStream unmarshal(OctetsStream s)
		{
			init();

			for (; ; )
			{
				var a = s.unmarshalUInt1();

				var b = a & 3;

				// init does nothing, so a stream without field 1 leaves ret at whatever value it
				// had before the call.
				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						ret = s.unmarshalInt(b);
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
