/*
 * Has no payload fields of its own. marshal writes pIndex as field 62 (tag 248) only when non-zero
 * and then the zero terminator, so a default instance encodes to a single zero byte.
 */
using System;

namespace LanraRel.Bean 
{
public class UpdateOtherRoleShowInfo : IBean
{
	public const int BEAN_TYPE = 65;

	public int pIndex;

	public UpdateOtherRoleShowInfo()
	{
	}

	public void reset()
	{
	}

	public void assign(ref UpdateOtherRoleShowInfo _o_)
	{
	}

	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 1024; }

    public void init()
	{
	}

	public static UpdateOtherRoleShowInfo create() 
	{
		var r = new UpdateOtherRoleShowInfo();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			// Every field number other than 0 and 62 is skipped, so input with added fields still
			// decodes to this empty bean.
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
