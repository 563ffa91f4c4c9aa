/*
 * Carries a guild name as field 1 with kind 1, plus pIndex as field 62, in a tagged message ended
 * by a zero byte. Every constructor, reset, assign and init keeps guildName non-null, and marshal
 * relies on that when it reads Length.
 */
using System;

namespace LanraRel.Bean
{
	public class CreateGuild : IBean
	{
		public const int BEAN_TYPE = 271;
		public int pIndex;

		public string guildName;

		public CreateGuild(string guildName)
		{
			this.guildName = guildName ?? string.Empty;
		}

		public CreateGuild()
		{
			guildName = string.Empty;
		}

		public virtual void reset()
		{
			guildName = string.Empty;
		}

		public virtual void assign(ref CreateGuild b)
		{
			guildName = b.guildName ?? string.Empty;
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
			guildName = string.Empty;
		}

		public static CreateGuild create()
		{
			var o = new CreateGuild();
			return o;
		}

		public virtual OctetsStream marshal(OctetsStream s)
		{
			// An empty name is not written, so on decode it stays as the empty string that init
			// sets.
			if (guildName.Length > 0)
			{
				s.marshal1(5).marshal(guildName);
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

				// Field 1 is read by unmarshalString using the kind bits b; any id other than 0, 1
				// and 62 is skipped.
				switch (a >> 2)
				{
					case 0:
						return s;
					case 1:
						guildName = s.unmarshalString(b);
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
