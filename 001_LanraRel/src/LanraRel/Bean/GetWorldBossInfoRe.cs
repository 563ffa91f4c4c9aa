/*
 * Reply describing a world boss: a result code, remaining weakness time, current and total HP as
 * longs, and a reborn countdown. These are sent as fields 1 to 5, plus pIndex as 62. Zero-valued
 * fields are left out of the stream, and the reader matches fields by id rather than position.
 */
namespace LanraRel.Bean {
using System;

public class GetWorldBossInfoRe : IBean {
	public const int BEAN_TYPE = 1263;
	public int pIndex;
	public int ret; // 返回结果
	public int weaknessTime; // 剩余弱点时间
	public long worldBossHp; // 剩余血量
	public long worldBossTotalHp; // 总血量
	public int rebornTimes; // 重生倒计时
	public GetWorldBossInfoRe(int ret, int weaknessTime, long worldBossHp, long worldBossTotalHp, int rebornTimes) {
		this.ret = ret;
		this.weaknessTime = weaknessTime;
		this.worldBossHp = worldBossHp;
		this.worldBossTotalHp = worldBossTotalHp;
		this.rebornTimes = rebornTimes;
	}
	public  GetWorldBossInfoRe() {
	}

	/// <summary>
	/// pIndex is left unchanged.
	/// </summary>
	public void reset() {
		ret = 0;
		weaknessTime = 0;
		worldBossHp = 0;
		worldBossTotalHp = 0;
		rebornTimes = 0;
	}

	public void assign(ref GetWorldBossInfoRe b) {
		ret = b.ret;
		weaknessTime = b.weaknessTime;
		worldBossHp = b.worldBossHp;
		worldBossTotalHp = b.worldBossTotalHp;
		rebornTimes = b.rebornTimes;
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
	public static GetWorldBossInfoRe create() {
		GetWorldBossInfoRe o = new GetWorldBossInfoRe();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		if (ret != 0) s.marshal1(4).marshal(ret);
		if (weaknessTime != 0) s.marshal1(8).marshal(weaknessTime);
		// 12 is field 3 with wire kind 0; longs share wire kind 0 with ints, and the reader picks
		// unmarshalLong from the field id.
		if (worldBossHp != 0) s.marshal1(12).marshal(worldBossHp);
		if (worldBossTotalHp != 0) s.marshal1(16).marshal(worldBossTotalHp);
		if (rebornTimes != 0) s.marshal1(20).marshal(rebornTimes);
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init does nothing here, so fields absent from the stream keep their previous values; an
		// object from create starts at all zeros.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				ret = s.unmarshalInt(b); break;
			case 2:
				weaknessTime = s.unmarshalInt(b); break;
			case 3:
				// For tag 12, tag >> 2 is 3 and b is 0, so the value is read as a long into
				// worldBossHp.
				worldBossHp = s.unmarshalLong(b); break;
			case 4:
				worldBossTotalHp = s.unmarshalLong(b); break;
			case 5:
				rebornTimes = s.unmarshalInt(b); break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			// Unknown ids are skipped using wire kind b.
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GetWorldBossInfoRe
}
