/*
 * Carries an OrangeRecycle request that names an equipment bag slot in pos. pos is sent as field 1
 * and pIndex as field 62, each only when nonzero, and a 0 byte closes the field list.
 */
namespace LanraRel.Bean
{
	public class OrangeRecycle : IBean
	{
		public const int BEAN_TYPE = 151;
	
		public int pIndex;
		public int pos;	//装备背包位置
		
		public OrangeRecycle(int pos)
		{
			this.pos = pos;
		}
	
		public OrangeRecycle()
		{
		}
	
		public void reset()
		{
			pos = 0;
		}
	
		public void assign(ref OrangeRecycle b)
		{
			pos = b.pos;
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
	
		public static OrangeRecycle create()
		{
			OrangeRecycle m = new OrangeRecycle();
			return m;
		}
	
		public OctetsStream marshal(OctetsStream os)
		{
			// pos 0 is not written; a fresh instance then reads it back as 0 because nothing
			// overwrites the default.
			if (pos != 0)
			{
				os.marshal1(4).marshal(pos);
			}
			if (pIndex != 0)
			{
				os.marshal1(248).marshal(pIndex);
			}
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
				// Tag byte n splits into field id n >> 2 and kind n & 3. For example, 4 gives
				// field 1, kind 0.
				switch (n >> 2)
				{
				case 0:
					return os;
				case 1:
					{
						pos = os.unmarshalInt(t);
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
