/*
 * Carries one int result, ret, written as field 1 (tag 4) when non-zero, plus pIndex as field 62
 * when non-zero, followed by a zero terminator. unmarshal reads tags until it reaches field 0 and
 * skips unknown field numbers.
 */
using System;

namespace LanraRel.Bean 
{
public class TokenMoney2MoneyRe : IBean
{
	public const int BEAN_TYPE = 76;

	public int pIndex;

	public int ret;

	public TokenMoney2MoneyRe(int ret_)
	{
		this.ret = ret_;
	}

	public TokenMoney2MoneyRe()
	{
	}

	/// <summary>
	/// Only ret is cleared here, and pIndex keeps its value. assign below also leaves pIndex alone.
	/// </summary>
	public void reset()
	{
		ret = 0;
	}

	public void assign(ref TokenMoney2MoneyRe _o_)
	{
		ret = _o_.ret;
	}

	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 512; }

    public void init()
	{
	}

	public static TokenMoney2MoneyRe create() 
	{
		var r = new TokenMoney2MoneyRe();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (ret != 0) {
			_os_.marshal1(4).marshal(ret);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// init resets nothing, so when the input has no field 1, ret keeps its earlier value
		// instead of becoming 0.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: ret = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
