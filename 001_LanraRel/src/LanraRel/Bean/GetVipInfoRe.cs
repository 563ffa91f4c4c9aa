/*
 * Carries a VIP state reply (level, diamond progress, and two lists of remaining VIP awards: one
 * of int keys, one of RestVipAward beans) and converts it to and from an OctetsStream. marshal
 * writes each non-default field as a tag whose upper six bits are the field id and whose lower two
 * bits are the wire kind, then the value, then a closing 0. unmarshal loops over tags until that
 * 0, dispatches on the field id and skips ids it does not know. pIndex travels as field 62, but
 * reset and assign leave it untouched.
 */
namespace LanraRel.Bean {
using System;
using System.Collections.Generic;

public class GetVipInfoRe : IBean {
	public const int BEAN_TYPE = 552;
	public int pIndex;
	public int vipLevel; 
	public int diamondProgress; 
	public List<int> restVipAwardKeys; 
	public List<RestVipAward> restVipAwards; 
	/// <summary>
	/// The arguments are copied into new lists, so later changes to the caller's collections do not
	/// reach the bean; a null collection gives an empty list.
	/// </summary>
	public GetVipInfoRe(int vipLevel, int diamondProgress, ICollection<int> restVipAwardKeys, ICollection<RestVipAward> restVipAwards) {
		this.vipLevel = vipLevel;
		this.diamondProgress = diamondProgress;
		this.restVipAwardKeys = new List<int>();
		if (restVipAwardKeys != null) this.restVipAwardKeys.AddRange(restVipAwardKeys);
		this.restVipAwards = new List<RestVipAward>();
		if (restVipAwards != null) this.restVipAwards.AddRange(restVipAwards);
	}
	public  GetVipInfoRe() {
		restVipAwardKeys = new List<int>();
		restVipAwards = new List<RestVipAward>();
	}

	public void reset() {
		vipLevel = 0;
		diamondProgress = 0;
		restVipAwardKeys.Clear();
		restVipAwards.Clear();
	}

	/// <summary>
	/// The existing lists are refilled rather than replaced. The RestVipAward elements end up
	/// shared with b, not cloned.
	/// </summary>
	public void assign(ref GetVipInfoRe b) {
		vipLevel = b.vipLevel;
		diamondProgress = b.diamondProgress;
		restVipAwardKeys.Clear();
		if (b.restVipAwardKeys != null) restVipAwardKeys.AddRange(b.restVipAwardKeys);
		restVipAwards.Clear();
		if (b.restVipAwards != null) restVipAwards.AddRange(b.restVipAwards);
	}

	public int Type() {
		return BEAN_TYPE;
	}

	// 0=永久bean,1=sbean,2=PBean
	public int reType() {
		return 0;
	}

	// 预分配的序列化字节流大小等
	public int initSize() {
		return 64;
	}

	public int getPIndex() {
		return pIndex;
	}

	public void setPIndex(int pIndex) {
		this.pIndex = pIndex;
	}

	public int  maxSize() {
		return 256;
	}

	// bean的初始化
	public void init() {
		restVipAwardKeys = new List<int>();
		restVipAwards = new List<RestVipAward>();
	}

	// 创建bean的静态方法
	public static GetVipInfoRe create() {
		GetVipInfoRe o = new GetVipInfoRe();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		if (vipLevel != 0) s.marshal1(4).marshal(vipLevel);
		if (diamondProgress != 0) s.marshal1(8).marshal(diamondProgress);
		if (restVipAwardKeys != null && restVipAwardKeys.Count > 0) {
			// 3840 is 0x0F00: the first byte 0x0F is field 3 with wire kind 3 (container), and the
			// second byte 0 is the element kind. The element count follows, then each int.
			s.marshal2(3840).marshalUInt(restVipAwardKeys.Count);
			for (int i = 0; i < restVipAwardKeys.Count; i++) s.marshal(restVipAwardKeys[i]);
		}
		if (restVipAwards != null && restVipAwards.Count > 0) {
			// 4866 is 0x1302: field 4, container kind, element kind 2, which is the kind the
			// reader hands to unmarshalBeanKV.
			s.marshal2(4866).marshalUInt(restVipAwards.Count);
			for (int i = 0; i < restVipAwards.Count; i++) s.marshal(restVipAwards[i]);
		}
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init only replaces the two lists, so vipLevel and diamondProgress keep their earlier
		// values when their tags are absent.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				vipLevel = s.unmarshalInt(b); break;
			case 2:
				diamondProgress = s.unmarshalInt(b); break;
			case 3:
				// A container field arriving with any other wire kind is skipped, which keeps the
				// stream aligned; the list stays empty.
				restVipAwardKeys.Clear(); if (b != 3) { s.unmarshalSkipVar(b); break; }
				b = s.unmarshalUInt1(); if (b >> 3 != 0) { s.unmarshalSkipVarSub(b); break; } b &= 7;
				// The capacity cap keeps a huge declared count from preallocating. For example, a
				// count of 100000 sets capacity 65536, yet the loop still reads all 100000 items
				// and the list grows past the cap.
				restVipAwardKeys.Capacity = (tag = s.unmarshalUInt()) < 65536 ? tag : 65536;
				for (; tag > 0; tag--) restVipAwardKeys.Add(s.unmarshalIntKV(b));
				break;
			case 4:
				restVipAwards.Clear(); if (b != 3) { s.unmarshalSkipVar(b); break; }
				b = s.unmarshalUInt1(); if (b >> 3 != 0) { s.unmarshalSkipVarSub(b); break; } b &= 7;
				restVipAwards.Capacity = (tag = s.unmarshalUInt()) < 65536 ? tag : 65536;
				for (; tag > 0; tag--) restVipAwards.Add(s.unmarshalBeanKV(RestVipAward.create(), b));
				break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			// Unknown ids are skipped by wire kind, so the reader accepts fields it has no case
			// for.
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GetVipInfoRe
}
