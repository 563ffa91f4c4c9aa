/*
 * Carries a position, param1 and num and encodes them as tagged fields in an OctetsStream, writing
 * only non-zero values and then a closing zero byte. unmarshal walks the tags until that zero
 * byte. It splits each tag into a field number (code >> 2) and a wire type (code & 3), and skips
 * any field number it does not handle.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoleUseItem : IBean
	{
		public const int BEAN_TYPE = 43;
		public int pIndex;
		public int position;
		public int param1;
		public int num;
		
		public RoleUseItem(int position, int param1, int num)
		{
			this.position = position;
			this.param1 = param1;
			this.num = num;
		}
		
		public RoleUseItem()
		{
		}
		
		public void reset()
		{
			position = 0;
			param1 = 0;
			num = 0;
		}
		
		public void assign(ref RoleUseItem b)
		{
			this.position = b.position;
			this.param1 = b.param1;
			this.num = b.num;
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
		
		public static RoleUseItem create()
		{
			var bean = new RoleUseItem();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (position != 0) s.marshal1(4).marshal(position);
			if (param1 != 0) s.marshal1(8).marshal(param1);
			// num goes out as tag 20, field 5 with wire type 0, matching case 5 in unmarshal; this
			// class uses no fields 3 or 4.
			if (num != 0) s.marshal1(20).marshal(num);
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init is empty, so a field absent from the stream keeps whatever value this object
			// already held.
			init();
			for (;;) {
				int code = s.unmarshalUInt1();
				int wire = code & 3;
				switch(code >> 2)
				{
					case 0:
						return s;
					case 1:
						position = s.unmarshalInt(wire);
						break;
					case 2:
						param1 = s.unmarshalInt(wire);
						break;
					case 5:
						num = s.unmarshalInt(wire);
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
