/*
 * Carries a single newPos value, encoded as field 1 (tag 4) of an OctetsStream, with pIndex as
 * field 62 (tag 248) and a zero byte closing the bean. unmarshal reads tags until that zero byte
 * and skips any field number it does not handle.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoomChangeMapItem : IBean
	{
		public const int BEAN_TYPE = 120058;
		public int pIndex;
		public int newPos;
		
		public RoomChangeMapItem(int newPos)
		{
			this.newPos = newPos;
		}
		
		public RoomChangeMapItem()
		{
		}
		
		public void reset()
		{
			newPos = 0;
		}
		
		public void assign(ref RoomChangeMapItem b)
		{
			this.newPos = b.newPos;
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
		
		public static RoomChangeMapItem create()
		{
			var bean = new RoomChangeMapItem();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			// A zero newPos is not written, and init clears nothing, so decoding a bean that lacks
			// field 1 leaves newPos as it was.
			if (newPos != 0) s.marshal1(4).marshal(newPos);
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
						newPos = s.unmarshalInt(wire);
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
