/*
 * Reply to a gift code use, holding a return code and a nested GiftCodeInfo. The nested bean is
 * written as field 2 with wire kind 2 and dropped when it contains nothing. giftInfo is kept
 * non-null so marshal, reset and assign can call into it.
 */
namespace LanraRel.Bean {
using System;

public class GiftUseCodeRe : IBean {
	public const int BEAN_TYPE = 782;
	public int pIndex;
	public int ret; // 返回码
	public GiftCodeInfo giftInfo; // 礼包信息
	public GiftUseCodeRe(int ret, GiftCodeInfo giftInfo) {
		this.ret = ret;
		// A null giftInfo is replaced with a fresh GiftCodeInfo, because marshal calls
		// giftInfo.marshal unconditionally.
		this.giftInfo = giftInfo != null ? giftInfo : GiftCodeInfo.create();
	}
	public  GiftUseCodeRe() {
		giftInfo = GiftCodeInfo.create();
	}

	public void reset() {
		ret = 0;
		giftInfo.reset();
	}

	public void assign(ref GiftUseCodeRe b) {
		ret = b.ret;
		// The values are copied into this bean's own giftInfo through its assign, so the two
		// replies do not share one GiftCodeInfo.
		giftInfo.assign(ref b.giftInfo);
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
		giftInfo = GiftCodeInfo.create();
	}

	// 创建bean的静态方法
	public static GiftUseCodeRe create() {
		GiftUseCodeRe o = new GiftUseCodeRe();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		if (ret != 0) s.marshal1(4).marshal(ret);
		// p1 marks the size before the nested bean. Tag 10 is field 2 with wire kind 2. An empty
		// GiftCodeInfo writes only that tag and its closing 0, two bytes, so size minus p1 is 2,
		// which is below 3, and resize(p1) removes them.
		int p1 = s.size();
		giftInfo.marshal(s.marshal1(10));
		if (s.size() - p1 < 3) s.resize(p1);
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init replaces giftInfo with a fresh object; ret is not reset.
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
				// unmarshalBean fills the giftInfo that init just created.
				s.unmarshalBean(giftInfo, b); break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			default:
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GiftUseCodeRe
}
