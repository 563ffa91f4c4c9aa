/*
 * Has no data fields; only pIndex can be sent, as field 62 (tag 248), followed by a zero
 * terminator byte. unmarshal reads tags until that terminator and skips every other field number.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoomMatchingCancel : IBean
	{
		public const int BEAN_TYPE = 120064;
		public int pIndex;
		public RoomMatchingCancel()
		{
		}
		
		public void reset()
		{
		}
		
		public void assign(ref RoomMatchingCancel b)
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
			return 256;
		}
		
		public void init()
		{
		}
		
		public static RoomMatchingCancel create()
		{
			var bean = new RoomMatchingCancel();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			// With pIndex 0, the whole encoding is the single terminator byte 0.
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
