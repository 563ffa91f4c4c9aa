/*
 * Holds a server-close notice with one endType value and converts it to and from an OctetsStream.
 * marshal writes each nonzero field as a tag byte (field id times 4 plus a 2-bit value kind)
 * followed by the value, and ends with a 0 byte. unmarshal reads tags until that 0.
 */
namespace LanraRel.Bean
{
	//服务器关闭通知
	public class NotifyCSEnd : IBean
	{
		public const int BEAN_TYPE = 3316;
	
		public int pIndex;
		public int endType;	//关闭类型(0或1对应安全/危险),参照活动表的安全类型
		
		public NotifyCSEnd(int endType)
		{
			this.endType = endType;
		}
	
		public NotifyCSEnd()
		{
		}
	
		public void reset()
		{
			endType = 0;
		}
	
		public void assign(ref NotifyCSEnd b)
		{
			endType = b.endType;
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
	
		public static NotifyCSEnd create()
		{
			NotifyCSEnd m = new NotifyCSEnd();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (endType != 0)
			{
				os.marshal1(4).marshal(endType);
			}
			if (pIndex != 0)
			{
				// 248 is field 62 with kind 0, the id that unmarshal maps to pIndex.
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init does nothing here, so a field absent from the stream keeps whatever value it
			// had before.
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
						endType = os.unmarshalInt(t);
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
