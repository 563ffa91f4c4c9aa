/*
 * Carries a roomType and a list of int parms, encoded in an OctetsStream as field 1 (tag 4) and
 * field 2, a counted sequence. The list header 2816 (0x0B00) gives tag byte 11, field 2 with wire
 * type 3, then the element-type byte 0. unmarshal replaces the list via init and reads tags until
 * a zero byte.
 */
namespace LanraRel.Bean
{
	using System.Collections.Generic;
	using UnityEngine;
	using LanraRel;
	
	public class RoomMatching : IBean
	{
		public const int BEAN_TYPE = 120060;
		public int pIndex;
		public int roomType;
		public List<int> parms;
		
		public RoomMatching(int roomType, ICollection<int> parms)
		{
			this.roomType = roomType;
			this.parms = new List<int>();
			if (parms != null) this.parms.AddRange(parms);
		}
		
		public RoomMatching()
		{
			this.parms = new List<int>();
		}
		
		public void reset()
		{
			roomType = 0;
			parms.Clear();
		}
		
		public void assign(ref RoomMatching b)
		{
			this.roomType = b.roomType;
			this.parms.Clear();
			if (b.parms != null) this.parms.AddRange(b.parms);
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
			// Returns 20480, larger than the 256 returned by the other room beans here.
			return 20480;
		}
		
		public void init()
		{
			parms = new List<int>();
		}
		
		public static RoomMatching create()
		{
			var bean = new RoomMatching();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (roomType != 0) s.marshal1(4).marshal(roomType);
			if (parms != null && parms.Count > 0) {
				s.marshal2(2816).marshalUInt(parms.Count);
				for (int i = 0; i < parms.Count; ++i) s.marshal(parms[i]);
			}
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			int wire, n;
			for (;;) {
				int code = s.unmarshalUInt1();
				wire = code & 3;
				switch(code >> 2)
				{
					case 0:
						return s;
					case 1:
						roomType = s.unmarshalInt(wire);
						break;
					case 2:
						parms.Clear();
						// The list must come with wire type 3; otherwise it is skipped and parms
						// stays empty.
						if (wire != 3) {
							s.unmarshalSkipVar(wire);
							break;
						}
						wire = s.unmarshalUInt1();
						// An element-type byte of 8 or more makes the whole field be skipped;
						// otherwise its low three bits are the element wire type.
						if (wire >> 3 != 0) {
							s.unmarshalSkipVarSub(wire);
							break;
						}
						wire &= 7;
						n = s.unmarshalUInt();
						// Capacity is capped at 65536, but all n elements are still read and
						// added.
						parms.Capacity = n < 65536 ? n : 65536;
						for (; n > 0; --n) parms.Add(s.unmarshalIntKV(wire));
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
