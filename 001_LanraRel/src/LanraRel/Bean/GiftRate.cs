/*
 * Describes one possible gift entry (item id, quantity and rate) as three int fields, with pIndex
 * as field 62. Each field is written only when non-zero.
 */
namespace LanraRel.Bean {
using System;

public class GiftRate : IBean {
	public const int BEAN_TYPE = 594;
	public int pIndex;
	public int itemId; // 物品id
	public int num; // 数量
	public int rate; // 概率
	public GiftRate(int itemId, int num, int rate) {
		this.itemId = itemId;
		this.num = num;
		this.rate = rate;
	}
	public  GiftRate() {
	}

	/// <summary>
	/// pIndex is not cleared.
	/// </summary>
	public void reset() {
		itemId = 0;
		num = 0;
		rate = 0;
	}

	public void assign(ref GiftRate b) {
		itemId = b.itemId;
		num = b.num;
		rate = b.rate;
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
		return 2048;
	}

	// bean的初始化
	public void init() {
	}

	// 创建bean的静态方法
	public static GiftRate create() {
		GiftRate o = new GiftRate();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		// 4, 8 and 12 are fields 1, 2 and 3 with wire kind 0. A rate of 0 is not written, and a
		// fresh reader reads it as 0.
		if (itemId != 0) s.marshal1(4).marshal(itemId);
		if (num != 0) s.marshal1(8).marshal(num);
		if (rate != 0) s.marshal1(12).marshal(rate);
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init is empty, so fields missing from the stream keep their current values.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				itemId = s.unmarshalInt(b); break;
			case 2:
				num = s.unmarshalInt(b); break;
			case 3:
				rate = s.unmarshalInt(b); break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			// Fields other than 1, 2, 3 and 62 are skipped.
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GiftRate
}
