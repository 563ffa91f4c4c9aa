/*
 * Returns an int result and a list of OneWipeOutStage beans, plus the pIndex slot. marshal writes
 * ret when nonzero, then the list as a container header, a count and each element marshalled as a
 * nested bean; unmarshal makes one OneWipeOutStage per entry with OneWipeOutStage.create() and
 * fills it through unmarshalBeanKV.
 */
using System;
using LanraRel;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
public class WipeOutStageRe : IBean {
	public const int BEAN_TYPE = 94;
	public int pIndex;
	public int ret;
	public List<OneWipeOutStage> oneWipeOutStages;
	public WipeOutStageRe(int ret, ICollection<OneWipeOutStage> oneWipeOutStages)
	{
		this.ret = ret;
		this.oneWipeOutStages = new List<OneWipeOutStage>();
		if (oneWipeOutStages != null) {
			this.oneWipeOutStages.AddRange(oneWipeOutStages);
		}
	}
	public WipeOutStageRe()
	{
		oneWipeOutStages = new List<OneWipeOutStage>();
	}
	public void reset()
	{
		ret = 0;
		oneWipeOutStages.Clear();
	}
	public void assign(ref WipeOutStageRe b)
	{
		ret = b.ret;
		// assign refills this bean's own list rather than taking b's list, so the two beans do not
		// end up holding the same List instance.
		oneWipeOutStages.Clear();
		if (b.oneWipeOutStages != null) {
			oneWipeOutStages.AddRange(b.oneWipeOutStages);
		}
	}
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 256; }
	public void init() {
		oneWipeOutStages = new List<OneWipeOutStage>();
	}
	public static WipeOutStageRe create() {
		var bean = new WipeOutStageRe();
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
			if (oneWipeOutStages != null && oneWipeOutStages.Count > 0)
			{
				// 0x0B02 splits into tag 11, field 2 with wire type 3 (2 << 2 | 3), and sub-type
				// 2, the element type that case 2 passes to unmarshalBeanKV for each entry.
				_os_.marshal2(2818);
				_os_.marshalUInt(oneWipeOutStages.Count);
				for(int _i=0; _i<oneWipeOutStages.Count; ++_i)
				{
					_os_.marshal(oneWipeOutStages[_i]);
				}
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
				oneWipeOutStages.Clear();
				if (_type_ != 3) _os_.unmarshalSkipVar(_type_); else {
					_type_ = _os_.unmarshalUInt1();
					if ((_type_ >> 3) != 0) _os_.unmarshalSkipVarSub(_type_);
					else {
						_type_ &= 7;
						int _size_ = _os_.unmarshalUInt();
						// The 65536 cap only limits the up-front allocation; entries beyond it are
						// still added.
						oneWipeOutStages.Capacity = _size_ < 65536 ? _size_ : 65536;
						while (--_size_ >= 0)
						{
							oneWipeOutStages.Add(_os_.unmarshalBeanKV(OneWipeOutStage.create(), _type_));
						}
					}
				}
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
