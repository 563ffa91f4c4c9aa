/*
 * Carries a single result code, ret, through an OctetsStream as field 1 (tag 4 = 1 << 2), plus
 * pIndex as field 62 (tag 248) and a closing zero byte. Zero values are omitted on write, and
 * unmarshal skips any field number other than 1 and 62.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoomChangeMasterRe : IBean
	{
		public const int BEAN_TYPE = 120071;
		public int pIndex;
		public int ret;
		
		public RoomChangeMasterRe(int ret)
		{
			this.ret = ret;
		}
		
		public RoomChangeMasterRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
		}
		
		public void assign(ref RoomChangeMasterRe b)
		{
			this.ret = b.ret;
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
		
		public static RoomChangeMasterRe create()
		{
			var bean = new RoomChangeMasterRe();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0) s.marshal1(4).marshal(ret);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
		/// <summary>
		/// The loop returns only on a tag whose field number is 0. Any tag byte from 0 to 3
		/// qualifies, since the low two bits only hold the wire type.
		/// </summary>
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (;;) {
				int code = s.unmarshalUInt1();
				int wire = code & 3;
				switch(code >> 2)
				{
					case 0:
						return s;
					case 1:
						ret = s.unmarshalInt(wire);
						break;
					case 62:
						pIndex = s.unmarshalInt(wire);
						break;
					default:
						s.unmarshalSkipVar(wire);
						break;
				}
			}
		}
	}
}
