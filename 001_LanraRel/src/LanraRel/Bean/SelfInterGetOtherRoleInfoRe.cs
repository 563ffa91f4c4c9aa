/*
 * Wraps one nested appearance bean and an optional pIndex, and converts them to and from a tagged
 * byte stream. Each field is written as a tag byte whose upper six bits are the field id and whose
 * low two bits are a subtype. A zero byte closes the bean. unmarshal reads tags in a loop until it
 * meets that zero, and skips any ids it does not handle.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean {
// embedded bean GetOtherRoleAppearenceInfoRe
public class SelfInterGetOtherRoleInfoRe : IBean
{
	public const int BEAN_TYPE = 1052;
	public int pIndex;
	public GetOtherRoleAppearenceInfoRe roleDetailInfo;

	// Full arguments constructor.
	public SelfInterGetOtherRoleInfoRe(GetOtherRoleAppearenceInfoRe roleDetailInfo)
	{
		this.roleDetailInfo = roleDetailInfo;
	}

	// Empty constructor.
	public SelfInterGetOtherRoleInfoRe()
	{
		this.roleDetailInfo = GetOtherRoleAppearenceInfoRe.create();
	}

	public void reset()
	{
		this.roleDetailInfo.reset();
	}

	public void assign(ref SelfInterGetOtherRoleInfoRe b)
	{
		this.roleDetailInfo.assign(ref b.roleDetailInfo);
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
		return 20480;
	}

	public void init()
	{
		this.roleDetailInfo = GetOtherRoleAppearenceInfoRe.create();
	}

	public static SelfInterGetOtherRoleInfoRe create()
	{
		SelfInterGetOtherRoleInfoRe bean = new SelfInterGetOtherRoleInfoRe();
		return bean;
	}

	// usr
	// Marshal
	public OctetsStream marshal(OctetsStream s)
	{
		int _begin_ = s.size();
		{ this.roleDetailInfo.marshal(s.marshal1(6)); }
		// If the nested bean added at most one byte after its tag, the stream is cut back to where
		// this entry began, so no field 1 goes out at all.
		if (s.size() - _begin_ < 3) { s.resize(_begin_); }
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
				s.unmarshalBean(this.roleDetailInfo, _subtype_);
				break;
			case 62:
				this.pIndex = s.unmarshalInt(_subtype_);
				break;
			default:
				s.unmarshalSkipVar(_subtype_);
				break;
			}
		}
	}
}
}
