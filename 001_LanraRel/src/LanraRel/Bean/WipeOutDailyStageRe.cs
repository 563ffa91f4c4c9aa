/*
 * Returns an int result and an error text for a daily-stage sweep, with the pIndex slot, using the
 * tagged-field encoding of the other beans. The constructors, reset, assign and init each store an
 * empty string rather than null, which marshal depends on when it reads errorCode.Length.
 */
using System;
using LanraRel;

namespace LanraRel.Bean {
public class WipeOutDailyStageRe : IBean {
	public const int BEAN_TYPE = 121501;
	public int pIndex;
	public int ret;
	public string errorCode;
	public WipeOutDailyStageRe(int ret, string errorCode)
	{
		this.ret = ret;
		this.errorCode = errorCode ?? string.Empty;
	}
	public WipeOutDailyStageRe()
	{
		errorCode = string.Empty;
	}
	public void reset()
	{
		ret = 0;
		errorCode = string.Empty;
	}
	public void assign(ref WipeOutDailyStageRe b)
	{
		ret = b.ret;
		errorCode = b.errorCode ?? string.Empty;
	}
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 256; }
	public void init() {
		errorCode = string.Empty;
	}
	public static WipeOutDailyStageRe create() {
		var bean = new WipeOutDailyStageRe();
		return bean;
	}
	public OctetsStream marshal (OctetsStream _os_) {
		{
			if(ret != 0)
			{
				_os_.marshal1(4);
				_os_.marshal(ret);
			}
		}
		{
			// An empty string is treated like a zero int and is not written at all.
			if(errorCode.Length > 0)
			{
				// Tag 9 is field 2 with wire type 1 (2 << 2 | 1), the type used here for the
				// string; case 2 reads it back with unmarshalString.
				_os_.marshal1(9);
				_os_.marshal(errorCode);
			}
		}
		{
			if(pIndex != 0)
			{
				_os_.marshal1(248);
				_os_.marshal(pIndex);
			}
		}
		return _os_.marshal1(0);
	}
	public OctetsStream unmarshal(OctetsStream _os_) {
		init();
		while (true) {
			int _temp_ = _os_.unmarshalUInt1();
			int _type_ = _temp_ & 3;
			switch (_temp_ >> 2) {
			case 0:
				return _os_;
			case 1:
				ret = _os_.unmarshalInt(_type_);
				break;
			case 2:
				errorCode = _os_.unmarshalString(_type_);
				break;
			case 62:
				pIndex = _os_.unmarshalInt(_type_);
				break;
			default:
				_os_.unmarshalSkipVar(_type_);
				break;
			}
		}
	}
};
}
