/*
 * Reply carrying a list of OneWorldAchievementInfo beans and an achievement type. The list goes
 * out as field 1 with bean elements and the type as field 2, each omitted when empty or zero,
 * followed by pIndex as field 62 and a closing 0. unmarshal rebuilds each element from a fresh
 * OneWorldAchievementInfo.
 */
namespace LanraRel.Bean {
using System;
using System.Collections.Generic;

// 世界成就信息
public class GetWorldAchievementInfoRe : IBean {
	public const int BEAN_TYPE = 912;
	public int pIndex;
	public List<OneWorldAchievementInfo> worldAchievementInfos; // 世界成就信息
	public int achievementType; // 成就类型 1：成就	2：历史成就
	/// <summary>
	/// The incoming collection is copied into a new list; null becomes an empty list.
	/// </summary>
	public GetWorldAchievementInfoRe(ICollection<OneWorldAchievementInfo> worldAchievementInfos, int achievementType) {
		this.worldAchievementInfos = new List<OneWorldAchievementInfo>();
		if (worldAchievementInfos != null) this.worldAchievementInfos.AddRange(worldAchievementInfos);
		this.achievementType = achievementType;
	}
	public  GetWorldAchievementInfoRe() {
		worldAchievementInfos = new List<OneWorldAchievementInfo>();
	}

	public void reset() {
		worldAchievementInfos.Clear();
		achievementType = 0;
	}

	/// <summary>
	/// The list is refilled from b, but the element objects are the same instances b holds.
	/// </summary>
	public void assign(ref GetWorldAchievementInfoRe b) {
		worldAchievementInfos.Clear();
		if (b.worldAchievementInfos != null) worldAchievementInfos.AddRange(b.worldAchievementInfos);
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
		worldAchievementInfos = new List<OneWorldAchievementInfo>();
	}

	// 创建bean的静态方法
	public static GetWorldAchievementInfoRe create() {
		GetWorldAchievementInfoRe o = new GetWorldAchievementInfoRe();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		if (worldAchievementInfos != null && worldAchievementInfos.Count > 0) {
			// 1794 is 0x0702: field 1, container kind, element kind 2 (bean). The count follows,
			// then each element marshals itself.
			s.marshal2(1794).marshalUInt(worldAchievementInfos.Count);
			for (int i = 0; i < worldAchievementInfos.Count; i++) s.marshal(worldAchievementInfos[i]);
		}
		if (achievementType != 0) s.marshal1(8).marshal(achievementType);
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init gives a fresh list; achievementType is not reset here.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				// If field 1 does not carry the container kind, its content is skipped and the
				// list stays empty.
				worldAchievementInfos.Clear(); if (b != 3) { s.unmarshalSkipVar(b); break; }
				b = s.unmarshalUInt1(); if (b >> 3 != 0) { s.unmarshalSkipVarSub(b); break; } b &= 7;
				// Capacity is capped at 65536 whatever count is declared; the loop still reads the
				// full count.
				worldAchievementInfos.Capacity = (tag = s.unmarshalUInt()) < 65536 ? tag : 65536;
				// Each element is a new OneWorldAchievementInfo filled by unmarshalBeanKV using
				// the element kind b read from the sub byte.
				for (; tag > 0; tag--) worldAchievementInfos.Add(s.unmarshalBeanKV(OneWorldAchievementInfo.create(), b));
				break;
			case 2:
				achievementType = s.unmarshalInt(b); break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GetWorldAchievementInfoRe
}
