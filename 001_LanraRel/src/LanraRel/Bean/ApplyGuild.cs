/*
 * Request with a single guildId. A non-zero guildId is written as field 1 (tag 4), pIndex as field
 * 62, and then a 0 byte. unmarshal reads tag by tag and returns at the first 0 tag, leaving the
 * stream positioned just after it for the caller.
 */
namespace LanraRel.Bean
{
	public class ApplyGuild : IBean
	{
		public const int BEAN_TYPE = 261;
		
		public long guildId;
		
		public int pIndex;
		
		public ApplyGuild(long guildId)
		{
			this.guildId = guildId;
		}
		
		public ApplyGuild()
		{
		}
		
		public void reset()
		{
			this.guildId = 0L;
		}
		public void assign(ref ApplyGuild b)
		{
			this.guildId = b.guildId;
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
		
		public static ApplyGuild create()
		{
			ApplyGuild b = new ApplyGuild();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.guildId != 0L)
		s.marshal1(4).marshal(this.guildId);
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			this.init();
			while (true)
			{
				int iTag = s.unmarshalUInt1();
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 1:
					this.guildId = s.unmarshalLong(iTag & 3);
					break;
				case 62:
					this.pIndex = s.unmarshalInt(iTag & 3);
					break;
				default:
					s.unmarshalSkipVar(iTag & 3);
					break;
				}
			}
		}
	}
}
