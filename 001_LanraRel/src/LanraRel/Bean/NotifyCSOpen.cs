/*
 * Carries a server-open notice with one openType value. A nonzero openType is written as tag 4
 * (field 1, kind 0) plus its value, a nonzero pIndex as tag 248 (field 62) plus its value, and a 0
 * byte closes the list.
 */
namespace LanraRel.Bean
{
	//服务器开启通知
	public class NotifyCSOpen : IBean
	{
		public const int BEAN_TYPE = 3315;
	
		public int pIndex;
		public int openType;	//开启类型(0或1对应安全/危险),参照活动表的安全类型
		
		public NotifyCSOpen(int openType)
		{
			this.openType = openType;
		}
	
		public NotifyCSOpen()
		{
		}
	
		public void reset()
		{
			// reset leaves pIndex unchanged, and assign does not copy it.
			openType = 0;
		}
	
		public void assign(ref NotifyCSOpen b)
		{
			openType = b.openType;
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
	
		public static NotifyCSOpen create()
		{
			NotifyCSOpen m = new NotifyCSOpen();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (openType != 0)
			{
				os.marshal1(4).marshal(openType);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			// Because init is empty, openType keeps its previous value when the stream has no
			// field 1. marshal produces exactly that case whenever openType is 0.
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
						openType = os.unmarshalInt(t);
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
