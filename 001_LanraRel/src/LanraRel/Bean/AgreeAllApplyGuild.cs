/*
 * Request with no payload fields of its own. marshal writes pIndex only when it is non-zero, plus
 * the 0 end byte, so a default instance encodes to the single byte 0. unmarshal skips every field
 * number except 62 and returns at the first 0 tag. reset, assign and init do nothing.
 */
namespace LanraRel.Bean
{
	public class AgreeAllApplyGuild : IBean
	{
		public const int BEAN_TYPE = 2009;
		
		public int pIndex;
		
		public AgreeAllApplyGuild()
		{
		}
		
		public void reset()
		{
		}
		public void assign(ref AgreeAllApplyGuild b)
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
		
		public static AgreeAllApplyGuild create()
		{
			AgreeAllApplyGuild b = new AgreeAllApplyGuild();
			return b;
		}
		public OctetsStream marshal(OctetsStream s)
		{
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
