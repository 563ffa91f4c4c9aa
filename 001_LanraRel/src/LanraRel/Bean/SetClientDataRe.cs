/*
 * Holds a single int result, ret, and an optional pIndex, and converts them to and from the tagged
 * byte stream, ending each bean with a zero byte.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean {
public class SetClientDataRe : IBean
{
	public const int BEAN_TYPE = 582;
	public int pIndex;
	public int ret;

	// Full arguments constructor.
	public SetClientDataRe(int ret)
	{
		this.ret = ret;
	}

	// Empty constructor.
	public SetClientDataRe()
	{
	}

	public void reset()
	{
		this.ret = 0;
	}

	public void assign(ref SetClientDataRe b)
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
		return 2048;
	}

	public void init()
	{
	}

	public static SetClientDataRe create()
	{
		SetClientDataRe bean = new SetClientDataRe();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		// ret goes out under tag 4 (field 1, subtype 0) and pIndex under tag 248 (field 62), each
		// only when nonzero. init does nothing, so an absent field keeps its prior value, which is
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
				// Ids other than 1 and 62 are skipped by their subtype rather than rejected.
				s.unmarshalSkipVar(_subtype_);
				break;
			}
		}
	}
}
}
