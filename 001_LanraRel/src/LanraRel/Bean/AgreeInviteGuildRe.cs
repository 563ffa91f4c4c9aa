/*
 * Reply pairing a ret code with a guildId in the shared format. ret is field 1 (tag 4), guildId is
 * field 2 (tag 8) and pIndex is field 62 (tag 248), and a 0 byte closes the record. A zero value
 * is sent as no field at all, so the receiving instance keeps its prior value for it.
 */
namespace LanraRel.Bean
{
	public class AgreeInviteGuildRe : IBean
	{
		public const int BEAN_TYPE = 280;
		
		public int ret;
		
		public long guildId;
		
		public int pIndex;
		
		public AgreeInviteGuildRe(int ret, long guildId)
		{
			this.ret = ret;
			this.guildId = guildId;
		}
		
		public AgreeInviteGuildRe()
		{
		}
		
		public void reset()
		{
			this.ret = 0;
			this.guildId = 0L;
		}
		public void assign(ref AgreeInviteGuildRe b)
		{
			this.ret = b.ret;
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
		
		public static AgreeInviteGuildRe create()
		{
			AgreeInviteGuildRe b = new AgreeInviteGuildRe();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.ret != 0)
		s.marshal1(4).marshal(this.ret);
		if (this.guildId != 0L)
		s.marshal1(8).marshal(this.guildId);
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
				// Unknown field numbers are skipped according to their 2-bit kind, so the loop can
				// reach the 0 end byte.
				switch (iTag >> 2)
				{
				case 0:
					return s;
				case 1:
					this.ret = s.unmarshalInt(iTag & 3);
					break;
				case 2:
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
