/*
 * Returns a single int result, ret, for a boss-HP update, together with the pIndex slot, in the
 * same tag-per-field layout as the request bean. A fresh instance has ret 0, which marshal omits,
 * so with pIndex also 0 the whole message is just the trailing zero byte.
 */
using System;
using LanraRel;

namespace LanraRel.Bean {
public class UpdateBossHpRe : IBean {
	public const int BEAN_TYPE = 1258;
	public int pIndex;
	public int ret;
	public UpdateBossHpRe(int ret)
	{
		this.ret = ret;
	}
	public UpdateBossHpRe()
	{
	}
	public void reset()
	{
		// pIndex is not cleared here; only setPIndex and field 62 on decode change it.
		ret = 0;
	}
	public void assign(ref UpdateBossHpRe b)
	{
		ret = b.ret;
	}
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 1024; }
	public void init() {
	}
	public static UpdateBossHpRe create() {
		var bean = new UpdateBossHpRe();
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
