/*
 * Request carrying a guildId. marshal writes it as field 1 (tag 4) only when it is non-zero, then
 * pIndex as field 62, then the 0 end byte. init and the default constructor set nothing. Decoding
 * a stream without field 1 into a reused instance therefore leaves the previous guildId. reset
 * clears it, but unmarshal does not call reset.
 */
namespace LanraRel.Bean
{
	public class AgreeInviteGuild : IBean
	{
		public const int BEAN_TYPE = 279;
		
		public long guildId;
		
		public int pIndex;
		
		public AgreeInviteGuild(long guildId)
		{
			this.guildId = guildId;
		}
		
		public AgreeInviteGuild()
		{
		}
		
		public void reset()
		{
			this.guildId = 0L;
		}
		public void assign(ref AgreeInviteGuild b)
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
		
		public static AgreeInviteGuild create()
		{
			AgreeInviteGuild b = new AgreeInviteGuild();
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
