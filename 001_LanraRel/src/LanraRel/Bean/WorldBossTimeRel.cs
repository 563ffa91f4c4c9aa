/*
 * Lists the Times entries for a world boss together with its bossId and the pIndex slot. The Times
 * list is field 1 and is written first as a container of nested beans, then bossId as field 2;
 * decoding rebuilds the list entry by entry from Times.create() and skips fields it does not
 * recognize.
 */
using System;
using LanraRel;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
public class WorldBossTimeRel : IBean {
	public const int BEAN_TYPE = 1259;
	public int pIndex;
	public List<Times> times;
	public int bossId;
	public WorldBossTimeRel(ICollection<Times> times, int bossId)
	{
		this.times = new List<Times>();
		if (times != null) {
			this.times.AddRange(times);
		}
		this.bossId = bossId;
	}
	public WorldBossTimeRel()
	{
		times = new List<Times>();
	}
	public void reset()
	{
		times.Clear();
		bossId = 0;
	}
	public void assign(ref WorldBossTimeRel b)
	{
		times.Clear();
		if (b.times != null) {
			times.AddRange(b.times);
		}
		bossId = b.bossId;
	}
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 1024; }
	public void init() {
		times = new List<Times>();
	}
	public static WorldBossTimeRel create() {
		var bean = new WorldBossTimeRel();
		return bean;
	}
	public OctetsStream marshal (OctetsStream _os_) {
		{
			if (times != null && times.Count > 0)
			{
				// 0x0702 is tag 7 (field 1 << 2 | wire type 3) followed by sub-type 2 for bean
				// elements.
				_os_.marshal2(1794);
				_os_.marshalUInt(times.Count);
				for(int _i=0; _i<times.Count; ++_i)
				{
					_os_.marshal(times[_i]);
				}
			}
		}
		{
			if(bossId != 0)
			{
				// Tag 8 is field 2 with wire type 0 (2 << 2).
				_os_.marshal1(8);
				_os_.marshal(bossId);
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
				times.Clear();
				// If field 1 does not arrive as a container, or its sub-type is not a plain list,
				// times is left empty rather than partly filled.
				if (_type_ != 3) _os_.unmarshalSkipVar(_type_); else {
					_type_ = _os_.unmarshalUInt1();
					if ((_type_ >> 3) != 0) _os_.unmarshalSkipVarSub(_type_);
					else {
						_type_ &= 7;
						int _size_ = _os_.unmarshalUInt();
						times.Capacity = _size_ < 65536 ? _size_ : 65536;
						while (--_size_ >= 0)
						{
							// Each element is a fresh Times from Times.create(), decoded in place
							// with the sub-type as its element type.
							times.Add(_os_.unmarshalBeanKV(Times.create(), _type_));
						}
					}
				}
				break;
			case 2:
				bossId = _os_.unmarshalInt(_type_);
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
