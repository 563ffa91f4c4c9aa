/*
 * Carries the result code of an orange-equipment recycle in ret, using the codes listed on the
 * field. ret is serialized as field 1 (tag 4) and pIndex as field 62 (tag 248), with a 0 byte
 * ending the list.
 */
namespace LanraRel.Bean
{
	//橙装回收返回
	public class OrangeRecycleRe : IBean
	{
		public const int BEAN_TYPE = 152;
	
		public int pIndex;
		public int ret;	//<0成功 -1：该背包位置没有装备 -2：该装备不是橙装 -3：背包满
		
		public OrangeRecycleRe(int ret)
		{
			this.ret = ret;
		}
	
		public OrangeRecycleRe()
		{
		}
	
		public void reset()
		{
			ret = 0;
		}
	
		public void assign(ref OrangeRecycleRe b)
		{
			ret = b.ret;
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
	
		public static OrangeRecycleRe create()
		{
			OrangeRecycleRe m = new OrangeRecycleRe();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			// Success (ret 0) writes no ret field, so the encoded reply is just the terminator
			// unless pIndex is set.
			if (ret != 0)
			{
				os.marshal1(4).marshal(ret);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
			return os.marshal1(0);
		}
	
		public OctetsStream unmarshal(OctetsStream os)
		{
			// init does nothing, so ret stays at its prior value when field 1 is absent.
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
