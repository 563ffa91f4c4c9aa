/*
 * Describes a message with no payload of its own. marshal writes at most pIndex under tag 248 and
 * then the zero end tag. unmarshal reads tags until that zero, keeps pIndex and skips any other
 * field id by its wire type.
 */
using System;
using LanraRel.Bean;
namespace LanraRel.Bean
{
	public class GuildWarOpenChest : IBean
	{
		public const int BEAN_TYPE = 122016;
		public int pIndex;
		public GuildWarOpenChest()
		{
		}
		public void reset()
		{
		}
		public void assign(ref GuildWarOpenChest b)
		{
		}
		public int Type()
		{
			return BEAN_TYPE;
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
			return pIndex;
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
		public static GuildWarOpenChest create()
		{
			GuildWarOpenChest o = new GuildWarOpenChest();
			return o;
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (pIndex != 0)
			{
				s.marshal1(248).marshal(pIndex);
			}
			// When pIndex is 0, the whole encoding is the single end byte.
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				int t = s.unmarshalUInt1();
				int tt = t & 3;
				switch (t >> 2)
				{
					case 0:
					{
						return s;
					}

					case 62:
					{
						pIndex = s.unmarshalInt(tt);
						break;
					}

					default:
					{
						s.unmarshalSkipVar(tt);
						break;
					}
				}
			}
		}
	}
}
