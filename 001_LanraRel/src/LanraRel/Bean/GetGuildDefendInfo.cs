/*
 * Request bean of type 2148 holding a gsId and a guildId. marshal writes gsId, guildId and pIndex
 * under tags 1, 2 and 62, each only when it is non-zero, and unmarshal reads them back by tag
 * until the zero end byte.
 */
using System;
namespace LanraRel.Bean
{
	public class GetGuildDefendInfo : IBean
	{
		public const int BEAN_TYPE = 2148;
		public int pIndex;
		public int gsId;
		public long guildId;
		public GetGuildDefendInfo(int gsId, long guildId)
		{
			this.gsId = gsId;
			this.guildId = guildId;
		}
		public GetGuildDefendInfo()
		{
		}
		public void reset()
		{
			this.gsId = 0;
			this.guildId = 0L;
		}
		public void assign(ref GetGuildDefendInfo b)
		{
			this.gsId = b.gsId;
			this.guildId = b.guildId;
		}
		public int Type()
		{
			return 2148;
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
			return 1024;
		}
		public void init()
		{
		}
		public static GetGuildDefendInfo create()
		{
			return new GetGuildDefendInfo();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.gsId != 0)
			{
				s.marshal1(4).marshal(this.gsId);
			}
			if (this.guildId != 0L)
			{
				// 8 is tag 2 with kind 0, which unmarshalLong reads back in case 2.
				s.marshal1(8).marshal(this.guildId);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty here, so a field whose tag is missing from the stream keeps the value
			// it had before unmarshal.
			this.init();
			while (true)
			{
				int num = s.unmarshalUInt1();
				int num2 = num & 3;
				switch (num >> 2)
				{
				case 0:
					return s;
				case 1:
					this.gsId = s.unmarshalInt(num2);
					break;
				case 2:
					this.guildId = s.unmarshalLong(num2);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(num2);
					break;
				default:
					s.unmarshalSkipVar(num2);
					break;
				}
			}
		}
	}
}
