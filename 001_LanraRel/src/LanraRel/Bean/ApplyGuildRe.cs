/*
 * Reply with ret, guildId and guildName. The constructors, assign and init substitute string.Empty
 * for a null name, because marshal reads guildName.Length. The fields go out as tags 4, 8 and 13:
 * fields 1 to 3, with the name using string kind 1. They are decoded back by field number until
 * the 0 end byte.
 */
namespace LanraRel.Bean
{
	public class ApplyGuildRe : IBean
	{
		public const int BEAN_TYPE = 262;
		
		public int ret;
		
		public long guildId;
		
		public string guildName;
		
		public int pIndex;
		
		public ApplyGuildRe(int ret, long guildId, string guildName)
		{
			this.ret = ret;
			this.guildId = guildId;
			this.guildName = (guildName != null) ? guildName : string.Empty;
		}
		
		public ApplyGuildRe()
		{
			this.guildName = string.Empty;
		}
		
		public void reset()
		{
			this.ret = 0;
			this.guildId = 0L;
			this.guildName = string.Empty;
		}
		public void assign(ref ApplyGuildRe b)
		{
			this.ret = b.ret;
			this.guildId = b.guildId;
			this.guildName = (b.guildName != null) ? b.guildName : string.Empty;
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
			this.guildName = string.Empty;
		}
		
		public static ApplyGuildRe create()
		{
			ApplyGuildRe b = new ApplyGuildRe();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
		if (this.ret != 0)
		s.marshal1(4).marshal(this.ret);
		if (this.guildId != 0L)
		s.marshal1(8).marshal(this.guildId);
		if (this.guildName.Length > 0)
		s.marshal1(13).marshal(this.guildName);
		if (this.pIndex != 0)
		s.marshal1(248).marshal(this.pIndex);

			return s.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init resets only guildName, so ret and guildId keep their prior values when their
			// fields are missing.
			this.init();
			while (true)
			{
				int iTag = s.unmarshalUInt1();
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
				case 3:
					this.guildName = s.unmarshalString(iTag & 3);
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
