/*
 * Holds the details of a gift pack (name, award id, coin, diamond, and start and end times as
 * longs) and encodes them as fields 1 to 6, with pIndex as 62. giftName is kept non-null by the
 * constructors, reset, assign and init, because marshal reads giftName.Length directly. Zero or
 * empty fields are left out.
 */
namespace LanraRel.Bean {
using System;

public class GiftCodeInfo : IBean {
	public const int BEAN_TYPE = 783;
	public int pIndex;
	public string giftName; // 礼包名
	public int awardId; // 奖励ID
	public int coin; // 金币
	public int diamond; // 钻石
	public long startTime; // 开始时间
	public long overTime; // 截止时间
	public GiftCodeInfo(string giftName, int awardId, int coin, int diamond, long startTime, long overTime) {
		// A null name becomes an empty string, because marshal calls giftName.Length without a
		// null check.
		this.giftName = giftName != null ? giftName : string.Empty;
		this.awardId = awardId;
		this.coin = coin;
		this.diamond = diamond;
		this.startTime = startTime;
		this.overTime = overTime;
	}
	public  GiftCodeInfo() {
		giftName = string.Empty;
	}

	public void reset() {
		giftName = string.Empty;
		awardId = 0;
		coin = 0;
		diamond = 0;
		startTime = 0;
		overTime = 0;
	}

	/// <summary>
	/// Copies every field except pIndex; a null name in b becomes an empty string.
	/// </summary>
	public void assign(ref GiftCodeInfo b) {
		giftName = b.giftName != null ? b.giftName : string.Empty;
		awardId = b.awardId;
		coin = b.coin;
		diamond = b.diamond;
		startTime = b.startTime;
		overTime = b.overTime;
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
		giftName = string.Empty;
	}

	// 创建bean的静态方法
	public static GiftCodeInfo create() {
		GiftCodeInfo o = new GiftCodeInfo();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		// 5 is field 1 with wire kind 1, the kind read back through unmarshalString. An empty name
		// writes nothing.
		if (giftName.Length > 0) s.marshal1(5).marshal(giftName);
		if (awardId != 0) s.marshal1(8).marshal(awardId);
		if (coin != 0) s.marshal1(12).marshal(coin);
		if (diamond != 0) s.marshal1(16).marshal(diamond);
		// 20 is field 5 with wire kind 0; the long is read back by unmarshalLong under case 5.
		if (startTime != 0) s.marshal1(20).marshal(startTime);
		if (overTime != 0) s.marshal1(24).marshal(overTime);
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init resets only giftName; numeric fields absent from the stream keep their previous
		// values.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				giftName = s.unmarshalString(b); break;
			case 2:
				awardId = s.unmarshalInt(b); break;
			case 3:
				coin = s.unmarshalInt(b); break;
			case 4:
				diamond = s.unmarshalInt(b); break;
			case 5:
				startTime = s.unmarshalLong(b); break;
			case 6:
				overTime = s.unmarshalLong(b); break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			default:
				// Unknown ids are skipped by wire kind.
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GiftCodeInfo
}
