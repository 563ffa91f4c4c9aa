/*
 * Represents a guild-war open notice that carries nothing but pIndex. Its wire form is an optional
 * tag 248 with its value, then a closing 0 byte.
 */
namespace LanraRel.Bean
{
	public class NotifyGuildWarOpen : IBean
	{
		public const int BEAN_TYPE = 122025;
	
		public int pIndex;
		
		public NotifyGuildWarOpen()
		{
		}
	
		public void reset()
		{
		}
	
		/// <summary>
		/// Nothing is copied, because pIndex is excluded from assign.
		/// </summary>
		public void assign(ref NotifyGuildWarOpen b)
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
	
		public static NotifyGuildWarOpen create()
		{
			NotifyGuildWarOpen m = new NotifyGuildWarOpen();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init is empty, so pIndex stays at its old value if the stream lacks field 62;
			// marshal leaves that field out when pIndex is 0.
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
