/*
 * Represents a new-fight notice with no payload besides pIndex, so its serialized form is at most
 * the pIndex field and the closing 0 byte.
 */
namespace LanraRel.Bean
{
	//通知收到新的战斗通知
	public class NotifyCSNewFight : IBean
	{
		public const int BEAN_TYPE = 3317;
	
		public int pIndex;
		
		public NotifyCSNewFight()
		{
		}
	
		public void reset()
		{
		}
	
		public void assign(ref NotifyCSNewFight b)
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
			return 2048;
		}
	
		public void init()
		{
		}
	
		public static NotifyCSNewFight create()
		{
			NotifyCSNewFight m = new NotifyCSNewFight();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			// The 0 byte ends the field list; unmarshal returns when it reads field id 0.
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			init();
			for (;;)
			{
				// BEGIN AUTO SERIZLIZE
				int n = os.unmarshalUInt1();
				int t = n & 3;
				// n >> 2 is the field id and n & 3 the value kind. An id with no case here, such
				// as 1, is skipped according to its kind, so extra fields from a sender are passed
				// over.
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
