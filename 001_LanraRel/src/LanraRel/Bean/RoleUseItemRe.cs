/*
 * Carries itemId, num and ret and round-trips them through an OctetsStream as tagged fields 1, 2
 * and 3, with pIndex as field 62. Each non-zero field is written as a tag byte equal to field << 2
 * (4, 8, 12, 248) followed by its value, and a zero byte ends the bean. unmarshal loops over the
 * tags until it reads that zero byte.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoleUseItemRe : IBean
	{
		public const int BEAN_TYPE = 72;
		public int pIndex;
		public int itemId;
		public int num;
		public int ret;
		
		public RoleUseItemRe(int itemId, int num, int ret)
		{
			this.itemId = itemId;
			this.num = num;
			this.ret = ret;
		}
		
		public RoleUseItemRe()
		{
		}
		
		public void reset()
		{
			itemId = 0;
			num = 0;
			ret = 0;
		}
		
		/// <summary>
		/// Copies the three data fields but not pIndex.
		/// </summary>
		public void assign(ref RoleUseItemRe b)
		{
			this.itemId = b.itemId;
			this.num = b.num;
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
		
		public static RoleUseItemRe create()
		{
			var bean = new RoleUseItemRe();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (itemId != 0) s.marshal1(4).marshal(itemId);
			if (num != 0) s.marshal1(8).marshal(num);
			if (ret != 0) s.marshal1(12).marshal(ret);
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
						itemId = s.unmarshalInt(wire);
						break;
					case 2:
						num = s.unmarshalInt(wire);
						break;
					case 3:
						ret = s.unmarshalInt(wire);
						break;
					case 62:
						pIndex = s.unmarshalInt(wire);
						break;
					default:
						// Unknown field numbers are skipped by their wire type, so extra fields in
						// the stream do not stop decoding.
						s.unmarshalSkipVar(wire);
						break;
				}
			}
		}
	}
}
