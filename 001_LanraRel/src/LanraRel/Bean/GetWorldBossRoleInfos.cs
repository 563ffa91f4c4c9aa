/*
 * Request bean carrying a list of role ids as longs. The list goes out as field 1 in container
 * form (count, then each long) and pIndex as field 62. unmarshal rebuilds the list after init
 * gives a fresh one.
 */
namespace LanraRel.Bean {
using System;
using System.Collections.Generic;

public class GetWorldBossRoleInfos : IBean {
	public const int BEAN_TYPE = 1265;
	public int pIndex;
	public List<long> otherRid; // 角色ID列表
	/// <summary>
	/// The ids are copied into a new list; null gives an empty list.
	/// </summary>
	public GetWorldBossRoleInfos(ICollection<long> otherRid) {
		this.otherRid = new List<long>();
		if (otherRid != null) this.otherRid.AddRange(otherRid);
	}
	public  GetWorldBossRoleInfos() {
		otherRid = new List<long>();
	}

	public void reset() {
		otherRid.Clear();
	}

	public void assign(ref GetWorldBossRoleInfos b) {
		otherRid.Clear();
		if (b.otherRid != null) otherRid.AddRange(b.otherRid);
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
		return 1024;
	}

	// bean的初始化
	public void init() {
		otherRid = new List<long>();
	}

	// 创建bean的静态方法
	public static GetWorldBossRoleInfos create() {
		GetWorldBossRoleInfos o = new GetWorldBossRoleInfos();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		if (otherRid != null && otherRid.Count > 0) {
			// 1792 is 0x0700: field 1, container kind, element kind 0. Longs use the same header
			// as ints, and each element is written by marshal(long).
			s.marshal2(1792).marshalUInt(otherRid.Count);
			for (int i = 0; i < otherRid.Count; i++) s.marshal(otherRid[i]);
		}
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init replaces otherRid, so ids from a previous decode do not carry over.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				// A field 1 whose wire kind is not container is skipped, leaving the list empty.
				otherRid.Clear(); if (b != 3) { s.unmarshalSkipVar(b); break; }
				b = s.unmarshalUInt1(); if (b >> 3 != 0) { s.unmarshalSkipVarSub(b); break; } b &= 7;
				// Capacity is capped at 65536; a larger count still adds every element.
				otherRid.Capacity = (tag = s.unmarshalUInt()) < 65536 ? tag : 65536;
				// Each element is decoded as a long using the element kind b.
				for (; tag > 0; tag--) otherRid.Add(s.unmarshalLongKV(b));
				break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GetWorldBossRoleInfos
}
