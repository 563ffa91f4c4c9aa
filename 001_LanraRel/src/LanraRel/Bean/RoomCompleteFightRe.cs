/*
 * Carries one result code, ret, as field 1 (tag 4) of an OctetsStream, plus pIndex as field 62
 * (tag 248), writing only non-zero values followed by a zero terminator byte. unmarshal reads tags
 * until a field number of 0, stores fields 1 and 62, and skips the rest by wire type.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoomCompleteFightRe : IBean
	{
		public const int BEAN_TYPE = 120057;
		public int pIndex;
		public int ret;
		
		public RoomCompleteFightRe(int ret)
		{
			this.ret = ret;
		}
		
		public RoomCompleteFightRe()
		{
		}
		
		public void reset()
		{
			ret = 0;
		}
		
		/// <summary>
		/// Only ret is copied; pIndex on this object stays as it was.
		/// </summary>
		public void assign(ref RoomCompleteFightRe b)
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
		
		public static RoomCompleteFightRe create()
		{
			var bean = new RoomCompleteFightRe();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (ret != 0) s.marshal1(4).marshal(ret);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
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
