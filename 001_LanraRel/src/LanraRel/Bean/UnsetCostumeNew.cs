/*
 * Carries a single costume id. marshal writes it as field 1 (tag 4) only when non-zero, adds
 * pIndex as field 62 when non-zero, and ends with a zero byte that unmarshal uses as its stop
 * signal.
 */
using System;

namespace LanraRel.Bean 
{
public class UnsetCostumeNew : IBean
{
	public const int BEAN_TYPE = 3210;

	public int pIndex;

	public int costumeId;

	public UnsetCostumeNew(int costumeId_)
	{
		this.costumeId = costumeId_;
	}

	public UnsetCostumeNew()
	{
	}

	public void reset()
	{
		costumeId = 0;
	}

	public void assign(ref UnsetCostumeNew _o_)
	{
		costumeId = _o_.costumeId;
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

	public static UnsetCostumeNew create() 
	{
		var r = new UnsetCostumeNew();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (costumeId != 0) {
			_os_.marshal1(4).marshal(costumeId);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		// init is empty, so decoding a stream that holds only the zero byte leaves costumeId
		// unchanged rather than zeroing it.
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			// Tag 4 gives field 1 with type 0, and unmarshalInt uses that type to read costumeId.
			case 1: costumeId = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			// Any other field number is skipped by its type bits.
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
