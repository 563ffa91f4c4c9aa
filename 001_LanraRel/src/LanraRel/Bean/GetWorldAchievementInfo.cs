/*
 * Request bean asking for world achievement info, holding a list of int ids and an achievement
 * type. It uses the tag-based OctetsStream encoding: ids as field 1 (container), achievementType
 * as field 2, pIndex as field 62, then a closing 0.
 */
namespace LanraRel.Bean {
using System;
using System.Collections.Generic;

// 世界成就信息
public class GetWorldAchievementInfo : IBean {
	public const int BEAN_TYPE = 911;
	public int pIndex;
	public List<int> ids; // ID
	public int achievementType; // 成就类型 1：成就	2：历史成就
	/// <summary>
	/// ids is copied into a new list, and null gives an empty one, so marshal never sees a
	/// caller-owned list.
	/// </summary>
	public GetWorldAchievementInfo(ICollection<int> ids, int achievementType) {
		this.ids = new List<int>();
		if (ids != null) this.ids.AddRange(ids);
		this.achievementType = achievementType;
	}
	public  GetWorldAchievementInfo() {
		ids = new List<int>();
	}

	public void reset() {
		ids.Clear();
		achievementType = 0;
	}

	public void assign(ref GetWorldAchievementInfo b) {
		ids.Clear();
		if (b.ids != null) ids.AddRange(b.ids);
		achievementType = b.achievementType;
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
		ids = new List<int>();
	}

	// 创建bean的静态方法
	public static GetWorldAchievementInfo create() {
		GetWorldAchievementInfo o = new GetWorldAchievementInfo();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		if (ids != null && ids.Count > 0) {
			// 1792 is 0x0700: field 1, container kind, element kind 0. An empty list writes
			// nothing, so the reader keeps the empty list that init made.
			s.marshal2(1792).marshalUInt(ids.Count);
			for (int i = 0; i < ids.Count; i++) s.marshal(ids[i]);
		}
		if (achievementType != 0) s.marshal1(8).marshal(achievementType);
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init replaces only ids; achievementType keeps its previous value if field 2 is absent.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				ids.Clear(); if (b != 3) { s.unmarshalSkipVar(b); break; }
				b = s.unmarshalUInt1(); if (b >> 3 != 0) { s.unmarshalSkipVarSub(b); break; } b &= 7;
				// A declared count of 70000 yields capacity 65536, and the loop then adds all
				// 70000 ids.
				ids.Capacity = (tag = s.unmarshalUInt()) < 65536 ? tag : 65536;
				for (; tag > 0; tag--) ids.Add(s.unmarshalIntKV(b));
				break;
			case 2:
				achievementType = s.unmarshalInt(b); break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			// Unrecognised field ids are skipped according to their wire kind.
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GetWorldAchievementInfo
}
