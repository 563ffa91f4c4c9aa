/*
 * Carries a list of role ids, a roomType and a list of int parms, and encodes them in an
 * OctetsStream. Scalars use a one-byte tag (field << 2 | wire) and are omitted when zero. Lists
 * are omitted when empty; otherwise they start with a two-byte header, then a count, then the
 * elements. unmarshal replaces both lists through init, then reads tags until a zero byte.
 */
namespace LanraRel.Bean
{
	using System.Collections.Generic;
	using UnityEngine;
	using LanraRel;
	
	public class RoomInviteRole : IBean
	{
		public const int BEAN_TYPE = 120044;
		public int pIndex;
		public List<long> otherRids;
		public int roomType;
		public List<int> parms;
		
		/// <summary>
		/// The given collections are copied into new lists, and a null collection yields an empty
		/// list.
		/// </summary>
		public RoomInviteRole(ICollection<long> otherRids, int roomType, ICollection<int> parms)
		{
			this.otherRids = new List<long>();
			if (otherRids != null) this.otherRids.AddRange(otherRids);
			this.roomType = roomType;
			this.parms = new List<int>();
			if (parms != null) this.parms.AddRange(parms);
		}
		
		public RoomInviteRole()
		{
			this.otherRids = new List<long>();
			this.parms = new List<int>();
		}
		
		public void reset()
		{
			otherRids.Clear();
			roomType = 0;
			parms.Clear();
		}
		
		public void assign(ref RoomInviteRole b)
		{
			this.otherRids.Clear();
			if (b.otherRids != null) this.otherRids.AddRange(b.otherRids);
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
			return 256;
		}
		
		public void init()
		{
			otherRids = new List<long>();
			parms = new List<int>();
		}
		
		public static RoomInviteRole create()
		{
			var bean = new RoomInviteRole();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (otherRids != null && otherRids.Count > 0) {
				// 1792 is 0x0700: the high byte 7 is field 1 with wire type 3, and the low byte 0
				// is the element-type byte that unmarshal reads next. 3840 (0x0F00) is the same
				// header for field 3.
				s.marshal2(1792).marshalUInt(otherRids.Count);
				for (int i = 0; i < otherRids.Count; ++i) s.marshal(otherRids[i]);
			}
			if (roomType != 0) s.marshal1(8).marshal(roomType);
			if (parms != null && parms.Count > 0) {
				s.marshal2(3840).marshalUInt(parms.Count);
				for (int i = 0; i < parms.Count; ++i) s.marshal(parms[i]);
			}
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init swaps in new lists, so a reference to otherRids or parms taken before unmarshal
			// does not see the decoded values.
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
						otherRids.Clear();
						// A list field must arrive with wire type 3; any other wire type is
						// skipped and leaves otherRids empty.
						if (wire != 3) {
							s.unmarshalSkipVar(wire);
							break;
						}
						wire = s.unmarshalUInt1();
						// The element-type byte must be below 8, or the whole field is skipped.
						// Its low three bits become the wire type used for every element.
						if (wire >> 3 != 0) {
							s.unmarshalSkipVarSub(wire);
							break;
						}
						wire &= 7;
						n = s.unmarshalUInt();
						// Capacity is capped at 65536, so a large count does not pre-allocate
						// beyond that; the loop still reads all n elements.
						otherRids.Capacity = n < 65536 ? n : 65536;
						for (; n > 0; --n) otherRids.Add(s.unmarshalLongKV(wire));
						break;
					case 2:
						roomType = s.unmarshalInt(wire);
						break;
					case 3:
						parms.Clear();
						if (wire != 3) {
							s.unmarshalSkipVar(wire);
							break;
						}
						wire = s.unmarshalUInt1();
						if (wire >> 3 != 0) {
							s.unmarshalSkipVarSub(wire);
							break;
						}
						wire &= 7;
						n = s.unmarshalUInt();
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
