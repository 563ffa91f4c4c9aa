/*
 * Request bean carrying a gift code string as field 1 and pIndex as field 62. The string is kept
 * non-null, because marshal reads its Length directly.
 */
namespace LanraRel.Bean {
using System;

public class GiftUseCode : IBean {
	public const int BEAN_TYPE = 781;
	public int pIndex;
	public string giftCode; // 礼包码
	/// <summary>
	/// A null code becomes an empty string, which marshal then omits.
	/// </summary>
	public GiftUseCode(string giftCode) {
		this.giftCode = giftCode != null ? giftCode : string.Empty;
	}
	public  GiftUseCode() {
		giftCode = string.Empty;
	}

	public void reset() {
		giftCode = string.Empty;
	}

	public void assign(ref GiftUseCode b) {
		giftCode = b.giftCode != null ? b.giftCode : string.Empty;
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
		giftCode = string.Empty;
	}

	// 创建bean的静态方法
	public static GiftUseCode create() {
		GiftUseCode o = new GiftUseCode();
		return o;
	}

	// 序列化该bean到字节流
	public OctetsStream marshal(OctetsStream s) {
		// 5 is field 1 with wire kind 1; an empty code writes nothing, so the receiver decodes it
		// as empty.
		if (giftCode.Length > 0) s.marshal1(5).marshal(giftCode);
		if (pIndex != 0) s.marshal1(248).marshal(pIndex);
		return s.marshal1(0);
	}

	// 反序列堿该bean
	public OctetsStream unmarshal(OctetsStream s) {
		// init sets the code back to empty before reading, so an absent field 1 yields an empty
		// code.
		init(); 
		for (;;)
		{
			int tag = s.unmarshalUInt1(), b = tag & 3;
			switch (tag >> 2)
			{
			case 0:
				return s;
			case 1:
				giftCode = s.unmarshalString(b); break;
			case 62:
				pIndex = s.unmarshalInt(b); break;
			default:
				// Any other field id is skipped.
				s.unmarshalSkipVar(b); break;
			}
		}
	}
} // GiftUseCode
}
