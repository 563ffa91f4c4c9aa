/*
 * Has no data fields of its own; only pIndex can travel, as field 62. Its encoding is therefore at
 * most that one tagged field plus a zero terminator. unmarshal reads tags until the zero byte and
 * skips every other field number.
 */
namespace LanraRel.Bean
{
	using UnityEngine;
	using LanraRel;
	
	public class RoomChangeMaster : IBean
	{
		public const int BEAN_TYPE = 120070;
		public int pIndex;
		public RoomChangeMaster()
		{
		}
		
		public void reset()
		{
		}
		
		/// <summary>
		/// reset and assign have nothing to copy or clear, and pIndex is left untouched by both.
		/// </summary>
		public void assign(ref RoomChangeMaster b)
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
		
		public static RoomChangeMaster create()
		{
			var bean = new RoomChangeMaster();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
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
