/*
 * Request bean with no payload of its own. marshal writes only pIndex, when non-zero, plus the
 * closing 0. unmarshal reads pIndex and skips every other field id.
 */
namespace LanraRel.Bean {
using System;

public class GetWorldBossInfo : IBean {
	public const int BEAN_TYPE = 1262;
	public int pIndex;
	public  GetWorldBossInfo() {
	}

	public void reset() {
	}

	/// <summary>
	/// Nothing is copied, pIndex included.
	/// </summary>
	public void assign(ref GetWorldBossInfo b) {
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
	}

	// 创建bean的静态方法
	public static GetWorldBossInfo create() {
		GetWorldBossInfo o = new GetWorldBossInfo();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		// 248 is 62 << 2: field 62 with wire kind 0.
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			// Any field other than 62 is skipped, so a payload added by a sender is ignored.
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GetWorldBossInfo
}
