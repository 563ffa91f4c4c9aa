/*
 * Carries a result code ret and a 64-bit guildId as fields 1 and 2, plus pIndex as field 62.
 * marshal writes only nonzero values and ends with a zero byte, and unmarshal reads tags until
 * that byte.
 */
using System;

namespace LanraRel.Bean
{
	public class CreateGuildRe : IBean
	{
		public const int BEAN_TYPE = 272;
		public int pIndex;

		public int ret;

		public long guildId;

		public CreateGuildRe(int ret, long guildId)
		{
			this.ret = ret;
			this.guildId = guildId;
		}

		public CreateGuildRe()
		{
		}

		/// <summary>
		/// Clears ret and guildId only; pIndex keeps its value.
		/// </summary>
		public virtual void reset()
		{
			ret = 0;
			guildId = 0L;
		}

		public virtual void assign(ref CreateGuildRe b)
		{
			ret = b.ret;
			guildId = b.guildId;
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
			return 1024;
		}

		public virtual void init()
		{
		}

		public static CreateGuildRe create()
		{
			var o = new CreateGuildRe();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0)
			{
				s.marshal1(4).marshal(ret);
			}

			if (guildId != 0L)
			{
				// Tag 8 is 2 << 2: field 2 with kind 0, which unmarshal reads back with
				// unmarshalLong.
				s.marshal1(8).marshal(guildId);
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

				// Because init is empty, any field missing from the stream keeps the value it had
				// before the call.
				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						ret = s.unmarshalInt(b);
						break;
					case 2:
						guildId = s.unmarshalLong(b);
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
