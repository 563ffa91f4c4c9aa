/*
 * Holds a single result code as a message of type 39: ret as field 1 when non-zero, pIndex as
 * field 62, then a zero end byte.
 */
using System;

namespace LanraRel.Bean
{
	public class GuestChangeUserRe : IBean
	{
		public const int BEAN_TYPE = 39;
		public int pIndex;
		public int ret;
		
		public
		GuestChangeUserRe(int ret)
		{
			this.ret = ret;
		}
		
		public
		GuestChangeUserRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
		}
		
		public void assign(ref GuestChangeUserRe b)
		{
			ret = b.ret;
		}
		
		public int Type()
		{
			return 39;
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
		
		public static
		GuestChangeUserRe create()
		{
			GuestChangeUserRe ret = new GuestChangeUserRe();
			return ret;
		}
		
		public OctetsStream marshal(OctetsStream os)
		{
			// A zero ret is not written, so a freshly created receiver reads it as zero.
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
			// init is empty here, so a reused object keeps its old ret when the stream has no
			// field 1.
			init();
			
			for (;;)
			{
				int iv = os.unmarshalUInt1();
				int type = iv & 3;
				
				switch (iv >> 2)
				{
					case 0:
						// eof
						return os;
					
					case 1:
						// int ret
						ret = os.unmarshalInt(type);
						break;
					case 62:
						pIndex = os.unmarshalInt(type);
						break;
					
					default:
						// Fields this bean does not know are skipped by their wire type.
						os.unmarshalSkipVar(type);
						break;
				}
			}
		}
		
		
	}
}
