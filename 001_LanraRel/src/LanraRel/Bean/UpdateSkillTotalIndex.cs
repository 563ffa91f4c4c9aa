/*
 * Carries one deploy index. marshal writes it as field 1 (tag 4) when non-zero, adds pIndex as
 * field 62 (tag 248) when non-zero, and then writes a zero byte. unmarshal reads tags until field
 * 0 and ignores fields it does not know.
 */
using System;

namespace LanraRel.Bean 
{
public class UpdateSkillTotalIndex : IBean
{
	public const int BEAN_TYPE = 169;

	public int pIndex;

	public int deployIndex;

	public UpdateSkillTotalIndex(int deployIndex_)
	{
		this.deployIndex = deployIndex_;
	}

	public UpdateSkillTotalIndex()
	{
	}

	public void reset()
	{
		deployIndex = 0;
	}

	/// <summary>
	/// Copies deployIndex only, and pIndex is left unchanged.
	/// </summary>
	public void assign(ref UpdateSkillTotalIndex _o_)
	{
		deployIndex = _o_.deployIndex;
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

	public static UpdateSkillTotalIndex create() 
	{
		var r = new UpdateSkillTotalIndex();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (deployIndex != 0) {
			_os_.marshal1(4).marshal(deployIndex);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// With init empty, a stream lacking field 1 leaves deployIndex at its prior value, for
		// example 0 on a fresh object.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: deployIndex = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
