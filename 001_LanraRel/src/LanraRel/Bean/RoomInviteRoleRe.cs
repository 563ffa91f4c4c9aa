/*
 * Carries a list of role ids and a parallel-typed list of int result codes, and encodes both in an
 * OctetsStream as counted sequences: field 1 for otherRids and field 2 for rets. Each non-empty
 * list is written as a two-byte header, a count and its elements. pIndex follows as field 62, then
 * a zero terminator. unmarshal rebuilds both lists and reads tags until that terminator.
 */
namespace LanraRel.Bean
{
	using System.Collections.Generic;
	using UnityEngine;
	using LanraRel;
	
	public class RoomInviteRoleRe : IBean
	{
		public const int BEAN_TYPE = 120045;
		public int pIndex;
		public List<long> otherRids;
		public List<int> rets;
		
		public RoomInviteRoleRe(ICollection<long> otherRids, ICollection<int> rets)
		{
			this.otherRids = new List<long>();
			if (otherRids != null) this.otherRids.AddRange(otherRids);
			this.rets = new List<int>();
			if (rets != null) this.rets.AddRange(rets);
		}
		
		public RoomInviteRoleRe()
		{
			this.otherRids = new List<long>();
			this.rets = new List<int>();
		}
		
		public void reset()
		{
			otherRids.Clear();
			rets.Clear();
		}
		
		/// <summary>
		/// Elements are copied into this object's own lists, so later changes to b's lists do not
		/// show here; pIndex is not copied.
		/// </summary>
		public void assign(ref RoomInviteRoleRe b)
		{
			this.otherRids.Clear();
			if (b.otherRids != null) this.otherRids.AddRange(b.otherRids);
			this.rets.Clear();
			if (b.rets != null) this.rets.AddRange(b.rets);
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
			rets = new List<int>();
		}
		
		public static RoomInviteRoleRe create()
		{
			var bean = new RoomInviteRoleRe();
			return bean;
		}
		
		public OctetsStream marshal(OctetsStream s)
		{
			if (otherRids != null && otherRids.Count > 0) {
				s.marshal2(1792).marshalUInt(otherRids.Count);
				for (int i = 0; i < otherRids.Count; ++i) s.marshal(otherRids[i]);
			}
			if (rets != null && rets.Count > 0) {
				// 2816 is 0x0B00: the high byte 11 is field 2 with wire type 3, and the low byte 0
				// is the element-type byte.
				s.marshal2(2816).marshalUInt(rets.Count);
				for (int i = 0; i < rets.Count; ++i) s.marshal(rets[i]);
			}
			if (pIndex != 0) s.marshal1(248).marshal(pIndex);
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			// init replaces both lists with new ones, so references to the old lists are not
			// updated by decoding.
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
						otherRids.Capacity = n < 65536 ? n : 65536;
						for (; n > 0; --n) otherRids.Add(s.unmarshalLongKV(wire));
						break;
					case 2:
						rets.Clear();
						// Like field 1, rets must arrive with wire type 3 and an element-type byte
						// below 8, or the field is skipped and rets stays empty.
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
						// Capacity stops at 65536 however large n is, while the loop still reads n
						// elements.
						rets.Capacity = n < 65536 ? n : 65536;
						for (; n > 0; --n) rets.Add(s.unmarshalIntKV(wire));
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
