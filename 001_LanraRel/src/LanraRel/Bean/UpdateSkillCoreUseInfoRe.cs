using System;

namespace LanraRel.Bean 
{
/// <summary>
/// Reply bean holding an int result and an int appearanceVersion.
/// </summary>
public class UpdateSkillCoreUseInfoRe : IBean
{
	public const int BEAN_TYPE = 165;

	public int pIndex;

	public int ret;
	public int appearanceVersion;

	/// <summary>
	/// Sets both fields. pIndex stays 0 until setPIndex is called, and then marshal writes it.
	/// </summary>
	public UpdateSkillCoreUseInfoRe(int ret_, int appearanceVersion_)
	{
		this.ret = ret_;
		this.appearanceVersion = appearanceVersion_;
	}

	public UpdateSkillCoreUseInfoRe()
	{
	}

	public void reset()
	{
		ret = 0;
		appearanceVersion = 0;
	}

	public void assign(ref UpdateSkillCoreUseInfoRe _o_)
	{
		ret = _o_.ret;
		appearanceVersion = _o_.appearanceVersion;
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

	public static UpdateSkillCoreUseInfoRe create() 
	{
		var r = new UpdateSkillCoreUseInfoRe();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		// Each field is written only when non-zero. ret uses tag 4 (field 1) and appearanceVersion
		// uses tag 8 (field 2). Zeros are left out and come back as whatever the target object
		// held.
		if (ret != 0) {
			_os_.marshal1(4).marshal(ret);
		}
		if (appearanceVersion != 0) {
			_os_.marshal1(8).marshal(appearanceVersion);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// init is empty, so fields that are absent from the stream are not cleared. Decoding into
		// a fresh object leaves them at 0.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: ret = _os_.unmarshalInt(_t_); break;
			case 2: appearanceVersion = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			// Any field number other than 0, 1, 2 and 62 is skipped by its type bits.
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
