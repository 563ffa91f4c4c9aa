/*
 * Carries a single result code ret as field 1 and pIndex as field 62 in a tagged message. marshal
 * skips zero values and finishes with a zero byte, which is what stops the unmarshal loop.
 */
using System;

namespace LanraRel.Bean
{
	public class CreateRoomRe : IBean
	{
		public const int BEAN_TYPE = 120041;
		public int pIndex;

		public int ret;

		public CreateRoomRe(int ret)
		{
			this.ret = ret;
		}

		public CreateRoomRe()
		{
		}

		/// <summary>
		/// Only ret is cleared; pIndex is left as is, and assign does not copy it either.
		/// </summary>
		public virtual void reset()
		{
			ret = 0;
		}

		public virtual void assign(ref CreateRoomRe b)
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

		public static CreateRoomRe create()
		{
			var o = new CreateRoomRe();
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

				// With init empty, a stream without field 1 leaves ret at its old value.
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
