/*
 * Carries a money type and a long amount as tagged fields. marshal writes moneyType under tag 4
 * (field 1), moneyNum under tag 8 (field 2) and pIndex under tag 248 (field 62), each only when
 * non-zero, then a zero terminator. unmarshal reads tags until it reaches field 0, so a zero value
 * travels by being left out.
 */
using System;

namespace LanraRel.Bean 
{
public class TokenMoney2Money : IBean
{
	public const int BEAN_TYPE = 75;

	public int pIndex;

	public int moneyType;
	public long moneyNum;

	public TokenMoney2Money(int moneyType_, long moneyNum_)
	{
		this.moneyType = moneyType_;
		this.moneyNum = moneyNum_;
	}

	public TokenMoney2Money()
	{
	}

	public void reset()
	{
		moneyType = 0;
		moneyNum = 0;
	}

	/// <summary>
	/// Copies both payload fields but leaves pIndex as it is.
	/// </summary>
	public void assign(ref TokenMoney2Money _o_)
	{
		moneyType = _o_.moneyType;
		moneyNum = _o_.moneyNum;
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

	public static TokenMoney2Money create() 
	{
		var r = new TokenMoney2Money();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (moneyType != 0) {
			_os_.marshal1(4).marshal(moneyType);
		}
		if (moneyNum != 0) {
			_os_.marshal1(8).marshal(moneyNum);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// init clears nothing here, so a field missing from the input keeps the value this object
		// already held.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: moneyType = _os_.unmarshalInt(_t_); break;
			// The long amount is read with unmarshalLong under the same type bits as any int
			// field, so the tag alone does not mark its width.
			case 2: moneyNum = _os_.unmarshalLong(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
