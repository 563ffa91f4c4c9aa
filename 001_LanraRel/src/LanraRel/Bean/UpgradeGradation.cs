/*
 * Carries one pet id. marshal writes it as field 1 (tag 4) only when non-zero, adds pIndex as
 * field 62 when non-zero, and ends with the zero byte at which unmarshal stops reading.
 */
using System;

namespace LanraRel.Bean 
{
public class UpgradeGradation : IBean
{
	public const int BEAN_TYPE = 1132;

	public int pIndex;

	public int petId;

	public UpgradeGradation(int petId_)
	{
		this.petId = petId_;
	}

	public UpgradeGradation()
	{
	}

	public void reset()
	{
		petId = 0;
	}

	/// <summary>
	/// Copies petId only, and pIndex keeps its current value.
	/// </summary>
	public void assign(ref UpgradeGradation _o_)
	{
		petId = _o_.petId;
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

	public static UpgradeGradation create() 
	{
		var r = new UpgradeGradation();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (petId != 0) {
			_os_.marshal1(4).marshal(petId);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// init does nothing, so petId is not cleared when the stream holds only the terminator.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: petId = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
