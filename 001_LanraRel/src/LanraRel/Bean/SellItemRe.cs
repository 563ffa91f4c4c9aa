/*
 * Holds a single int result, ret, plus an optional pIndex, and converts them to and from the
 * tagged byte stream.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean {
// 返回情况
public class SellItemRe : IBean
{
	public const int BEAN_TYPE = 11147;
	public int pIndex;
	public int ret;

	// Full arguments constructor.
	public SellItemRe(int ret)
	{
		this.ret = ret;
	}

	// Empty constructor.
	public SellItemRe()
	{
	}

	public void reset()
	{
		this.ret = 0;
	}

	public void assign(ref SellItemRe b)
	{
		this.ret = b.ret;
	}

	public int Type()
	{
		return BEAN_TYPE;
	}

	public int reType()
	{
		return 0;
	}

	public int initSize()
	{
		return 1 << 6;
	}

	public int getPIndex()
	{
		return pIndex;
	}

	public void setPIndex(int pIndex)
	{
		this.pIndex = pIndex;
	}

	public int maxSize()
	{
		return 256;
	}

	public void init()
	{
	}

	public static SellItemRe create()
	{
		SellItemRe bean = new SellItemRe();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		// Tag 4 is field 1 with subtype 0, and tag 248 is field 62 (248 >> 2). A zero value is not
		// written. Since init touches nothing here, unmarshal leaves an absent ret at its prior
		// value, which is zero on a fresh bean.
		if ( this.ret != 0 ) { s.marshal1(4).marshal(this.ret); }
		if ( this.pIndex != 0 ) { s.marshal1(248).marshal(this.pIndex); }
		return s.marshal1(0);
	}

	// Unmarshal
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		for(;;)
		{
			int temp = s.unmarshalUInt1();
			int _subtype_ = temp & 0x03;
			switch(temp>>2)
			{
			case 0:
				return s;
			case 1:
				// The value is decoded according to the subtype taken from the tag's low two bits.
				this.ret = s.unmarshalInt(_subtype_);
				break;
			case 62:
				this.pIndex = s.unmarshalInt(_subtype_);
				break;
			default:
				// Unknown field ids are skipped using their subtype, so the stream may carry
				// fields this bean does not read.
				s.unmarshalSkipVar(_subtype_);
				break;
			}
		}
	}
}
}
