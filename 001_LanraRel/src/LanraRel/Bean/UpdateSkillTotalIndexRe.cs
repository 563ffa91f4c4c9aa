/*
 * Reply bean with an int result and an int appearanceVersion, encoded the same way as the other
 * reply beans.
 */
using System;

namespace LanraRel.Bean 
{
public class UpdateSkillTotalIndexRe : IBean
{
	public const int BEAN_TYPE = 170;

	public int pIndex;

	public int ret;
	public int appearanceVersion;

	public UpdateSkillTotalIndexRe(int ret_, int appearanceVersion_)
	{
		this.ret = ret_;
		this.appearanceVersion = appearanceVersion_;
	}

	public UpdateSkillTotalIndexRe()
	{
	}

	/// <summary>
	/// Zeroes both payload fields but not pIndex.
	/// </summary>
	public void reset()
	{
		ret = 0;
		appearanceVersion = 0;
	}

	public void assign(ref UpdateSkillTotalIndexRe _o_)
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

	public static UpdateSkillTotalIndexRe create() 
	{
		var r = new UpdateSkillTotalIndexRe();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		// ret goes out as field 1 (tag 4) and appearanceVersion as field 2 (tag 8), each only when
		// non-zero. For ret = 0 and appearanceVersion = 5, only tag 8 and its value are written
		// before the terminator.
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
		// init does nothing, so decoding into a reused object keeps any field the stream leaves
		// out.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			// Tag 4 decodes to field 1 with type 0, and that type tells unmarshalInt how ret is
			// encoded.
			case 1: ret = _os_.unmarshalInt(_t_); break;
			case 2: appearanceVersion = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
