/*
 * Carries one element type. marshal writes it as field 1 (tag 4) only when non-zero, adds pIndex
 * as field 62 when non-zero, and ends with a zero byte. unmarshal reads tags until field 0,
 * skipping any others.
 */
using System;

namespace LanraRel.Bean 
{
public class UpgradeCoreRune : IBean
{
	public const int BEAN_TYPE = 121000;

	public int pIndex;

	public int elementType;

	public UpgradeCoreRune(int elementType_)
	{
		this.elementType = elementType_;
	}

	public UpgradeCoreRune()
	{
	}

	public void reset()
	{
		elementType = 0;
	}

	/// <summary>
	/// Copies elementType only, and pIndex is untouched.
	/// </summary>
	public void assign(ref UpgradeCoreRune _o_)
	{
		elementType = _o_.elementType;
	}

	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 256; }

    public void init()
	{
	}

	public static UpgradeCoreRune create() 
	{
		var r = new UpgradeCoreRune();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (elementType != 0) {
			_os_.marshal1(4).marshal(elementType);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// Because init clears nothing, elementType is left as it was when the stream holds no
		// field 1.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: elementType = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
