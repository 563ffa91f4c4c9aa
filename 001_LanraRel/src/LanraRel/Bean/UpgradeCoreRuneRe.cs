using System;

namespace LanraRel.Bean 
{
/// <summary>
/// Reply bean holding a result, a level and a rune skill as ints.
/// </summary>
public class UpgradeCoreRuneRe : IBean
{
	public const int BEAN_TYPE = 121001;

	public int pIndex;

	public int ret;
	public int level;
	public int runeSkill;

	public UpgradeCoreRuneRe(int ret_, int level_, int runeSkill_)
	{
		this.ret = ret_;
		this.level = level_;
		this.runeSkill = runeSkill_;
	}

	public UpgradeCoreRuneRe()
	{
	}

	public void reset()
	{
		ret = 0;
		level = 0;
		runeSkill = 0;
	}

	/// <summary>
	/// Copies the three payload fields but not pIndex.
	/// </summary>
	public void assign(ref UpgradeCoreRuneRe _o_)
	{
		ret = _o_.ret;
		level = _o_.level;
		runeSkill = _o_.runeSkill;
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

	public static UpgradeCoreRuneRe create() 
	{
		var r = new UpgradeCoreRuneRe();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		// The three fields use tags 4, 8 and 12, which are fields 1, 2 and 3 shifted left by two
		// with type 0. Each is written only when non-zero.
		if (ret != 0) {
			_os_.marshal1(4).marshal(ret);
		}
		if (level != 0) {
			_os_.marshal1(8).marshal(level);
		}
		if (runeSkill != 0) {
			_os_.marshal1(12).marshal(runeSkill);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// init is empty, so any of the three fields missing from the stream keeps the value it
		// already had.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: ret = _os_.unmarshalInt(_t_); break;
			case 2: level = _os_.unmarshalInt(_t_); break;
			// Tag 12 decodes to field 3 with type 0, which fills runeSkill.
			case 3: runeSkill = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			// Field numbers other than 0 to 3 and 62 are skipped.
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
