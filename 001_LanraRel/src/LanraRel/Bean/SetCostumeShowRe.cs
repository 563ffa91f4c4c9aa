/*
 * Holds an int result, ret, and an optional pIndex, and converts them to and from the tagged byte
 * stream, closing each bean with a zero byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean {
public class SetCostumeShowRe : IBean
{
	public const int BEAN_TYPE = 3209;
	public int pIndex;
	public int ret;

	// Full arguments constructor.
	public SetCostumeShowRe(int ret)
	{
		this.ret = ret;
	}

	// Empty constructor.
	public SetCostumeShowRe()
	{
	}

	public void reset()
	{
		this.ret = 0;
	}

	public void assign(ref SetCostumeShowRe b)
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

	public static SetCostumeShowRe create()
	{
		SetCostumeShowRe bean = new SetCostumeShowRe();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		// Tag 4 is field 1, and tag 248 is field 62 (248 >> 2). Each is written only when nonzero.
		// Since init does nothing, unmarshal leaves an absent field at its prior value, which is
		// zero on a fresh bean.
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
				this.ret = s.unmarshalInt(_subtype_);
				break;
			case 62:
				this.pIndex = s.unmarshalInt(_subtype_);
				break;
			default:
				// Unread ids are skipped using the subtype from the tag's low two bits, so extra
				// fields in the stream do not stop decoding.
				s.unmarshalSkipVar(_subtype_);
				break;
			}
		}
	}
}
}
