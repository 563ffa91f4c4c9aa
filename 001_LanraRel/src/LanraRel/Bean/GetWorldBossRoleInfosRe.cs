/*
 * Reply carrying a list of RoleShowInfo beans, sent as field 1 with bean elements, plus pIndex as
 * field 62 and a closing 0. unmarshal creates a new RoleShowInfo for each element it reads.
 */
namespace LanraRel.Bean {
using System;
using System.Collections.Generic;

public class GetWorldBossRoleInfosRe : IBean {
	public const int BEAN_TYPE = 1266;
	public int pIndex;
	public List<RoleShowInfo> roleShowInfos; // 角色展示信息列表
	/// <summary>
	/// The collection is copied into a new list; null becomes empty.
	/// </summary>
	public GetWorldBossRoleInfosRe(ICollection<RoleShowInfo> roleShowInfos) {
		this.roleShowInfos = new List<RoleShowInfo>();
		if (roleShowInfos != null) this.roleShowInfos.AddRange(roleShowInfos);
	}
	public  GetWorldBossRoleInfosRe() {
		roleShowInfos = new List<RoleShowInfo>();
	}

	public void reset() {
		roleShowInfos.Clear();
	}

	/// <summary>
	/// The list is refilled, but its RoleShowInfo objects are shared with b.
	/// </summary>
	public void assign(ref GetWorldBossRoleInfosRe b) {
		roleShowInfos.Clear();
		if (b.roleShowInfos != null) roleShowInfos.AddRange(b.roleShowInfos);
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
		return 65536;
	}

	// bean的初始化
	public void init() {
		roleShowInfos = new List<RoleShowInfo>();
	}

	// 创建bean的静态方法
	public static GetWorldBossRoleInfosRe create() {
		GetWorldBossRoleInfosRe o = new GetWorldBossRoleInfosRe();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		if (roleShowInfos != null && roleShowInfos.Count > 0) {
			// 1794 is 0x0702: field 1, container kind, element kind 2 (bean).
			s.marshal2(1794).marshalUInt(roleShowInfos.Count);
			for (int i = 0; i < roleShowInfos.Count; i++) s.marshal(roleShowInfos[i]);
		}
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init gives a fresh list before the fields are read.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				// A field 1 with a non-container wire kind is skipped.
				roleShowInfos.Clear(); if (b != 3) { s.unmarshalSkipVar(b); break; }
				b = s.unmarshalUInt1(); if (b >> 3 != 0) { s.unmarshalSkipVarSub(b); break; } b &= 7;
				// Capacity is capped at 65536; a count of 65537 still reads all 65537 elements.
				roleShowInfos.Capacity = (tag = s.unmarshalUInt()) < 65536 ? tag : 65536;
				// Each element is a fresh RoleShowInfo from create, filled by unmarshalBeanKV with
				// element kind b.
				for (; tag > 0; tag--) roleShowInfos.Add(s.unmarshalBeanKV(RoleShowInfo.create(), b));
				break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GetWorldBossRoleInfosRe
}
