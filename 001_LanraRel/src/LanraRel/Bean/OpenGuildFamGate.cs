/*
 * Asks to open a guild auto-crusade gate identified by gateId. marshal writes gateId as field 1
 * (tag 4) and pIndex as field 62 (tag 248), each only when nonzero, then a closing 0 byte.
 */
namespace LanraRel.Bean
{
	//开启军团自动讨伐关卡
	public class OpenGuildFamGate : IBean
	{
		public const int BEAN_TYPE = 2006;
	
		public int pIndex;
		public int gateId;	//关卡ID
		
		/// <summary>
		/// Sets only gateId; pIndex stays 0 until setPIndex is called.
		/// </summary>
		public OpenGuildFamGate(int gateId)
		{
			this.gateId = gateId;
		}
	
		public OpenGuildFamGate()
		{
		}
	
		public void reset()
		{
			gateId = 0;
		}
	
		public void assign(ref OpenGuildFamGate b)
		{
			gateId = b.gateId;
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
	
		public static OpenGuildFamGate create()
		{
			OpenGuildFamGate m = new OpenGuildFamGate();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (gateId != 0)
			{
				os.marshal1(4).marshal(gateId);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init is empty here, so gateId keeps any earlier value if the stream carries no field
			// 1.
			init();
			for (;;)
			{
				// BEGIN AUTO SERIZLIZE
				int n = os.unmarshalUInt1();
				int t = n & 3;
				// Field ids other than 0, 1 and 62 are skipped according to their value kind.
				switch (n >> 2)
				{
				case 0:
					return os;
				case 1:
					{
						gateId = os.unmarshalInt(t);
						break;
					}
				case 62:
					{
						pIndex = os.unmarshalInt(t);
						break;
					}
				default:
					os.unmarshalSkipVar(t);
					break;
				}
			}
		}
	}
}
