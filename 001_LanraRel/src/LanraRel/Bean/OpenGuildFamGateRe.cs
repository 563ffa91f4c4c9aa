/*
 * Carries the reply to a gate-open request: a ret code, the gateId, and lastOpenTime as a long.
 * Fields go out as tags 4, 8 and 12 (fields 1 to 3, kind 0), plus tag 248 for pIndex, each only
 * when nonzero, with a 0 byte at the end. unmarshal maps ids 1, 2 and 3 back to these fields.
 */
namespace LanraRel.Bean
{
	//开启军团自动讨伐关卡返回
	public class OpenGuildFamGateRe : IBean
	{
		public const int BEAN_TYPE = 2007;
	
		public int pIndex;
		public int ret;
		public int gateId;
		public long lastOpenTime;	//上次开启的时间
		
		public OpenGuildFamGateRe(int ret, int gateId, long lastOpenTime)
		{
			this.ret = ret;
			this.gateId = gateId;
			this.lastOpenTime = lastOpenTime;
		}
	
		public OpenGuildFamGateRe()
		{
		}
	
		/// <summary>
		/// Zeroes ret, gateId and lastOpenTime but leaves pIndex as it is.
		/// </summary>
		public void reset()
		{
			ret = 0;
			gateId = 0;
			lastOpenTime = 0L;
		}
	
		public void assign(ref OpenGuildFamGateRe b)
		{
			ret = b.ret;
			gateId = b.gateId;
			lastOpenTime = b.lastOpenTime;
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
			return 1024;
		}
	
		public void init()
		{
		}
	
		public static OpenGuildFamGateRe create()
		{
			OpenGuildFamGateRe m = new OpenGuildFamGateRe();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (ret != 0)
			{
				os.marshal1(4).marshal(ret);
			}
			if (gateId != 0)
			{
				os.marshal1(8).marshal(gateId);
			}
			if (lastOpenTime != 0L)
			{
				os.marshal1(12).marshal(lastOpenTime);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			// Because init is empty, any of ret, gateId or lastOpenTime missing from the stream
			// keeps its earlier value. marshal drops these fields whenever they are 0.
			init();
			for (;;)
			{
				// BEGIN AUTO SERIZLIZE
				int n = os.unmarshalUInt1();
				int t = n & 3;
				switch (n >> 2)
				{
				case 0:
					return os;
				case 1:
					{
						ret = os.unmarshalInt(t);
						break;
					}
				case 2:
					{
						gateId = os.unmarshalInt(t);
						break;
					}
				case 3:
					{
						lastOpenTime = os.unmarshalLong(t);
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
