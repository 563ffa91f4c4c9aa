/*
 * Request bean of type 303 holding a guildId. marshal writes it under tag 1 and pIndex under tag
 * 62, each only when non-zero, then a zero end byte, and unmarshal reads them back by tag.
 */
using System;
namespace LanraRel.Bean
{
	public class GetGuildDetailInfo : IBean
	{
		public const int BEAN_TYPE = 303;
		public int pIndex;
		public long guildId;
		public GetGuildDetailInfo(long guildId)
		{
			this.guildId = guildId;
		}
		public GetGuildDetailInfo()
		{
		}
		public void reset()
		{
			this.guildId = 0L;
		}
		public void assign(ref GetGuildDetailInfo b)
		{
			this.guildId = b.guildId;
		}
		public int Type()
		{
			return 303;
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
		public static GetGuildDetailInfo create()
		{
			return new GetGuildDetailInfo();
		}
		public OctetsStream marshal(OctetsStream s)
		{
			if (this.guildId != 0L)
			{
				s.marshal1(4).marshal(this.guildId);
			}
			if (this.pIndex != 0)
			{
				s.marshal1(248).marshal(this.pIndex);
			}
			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty, so unmarshal does not clear guildId. A stream without tag 1 leaves
			// the value from before the call, whereas reset sets it to 0.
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
