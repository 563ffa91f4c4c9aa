/*
 * Describes one stage-sweep request: several int settings, two int lists for pet ids and dust
 * quality, and the pIndex slot. Scalars follow the tag-byte-then-value layout and are dropped when
 * zero; each list is written only when non-empty, as a two-byte header, an element count and the
 * elements. unmarshal starts from fresh lists via init and fills them as list tags arrive.
 */
using System;
using LanraRel;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean {
public class WipeOutStage : IBean {
	public const int BEAN_TYPE = 93;
	public int pIndex;
	public int stageId;
	public int difficulty;
	public int useBoom;
	public List<int> petIds;
	public int dust;
	public int wipeOutNum;
	public List<int> dustQuality;
	public WipeOutStage(int stageId, int difficulty, int useBoom, ICollection<int> petIds, int dust, int wipeOutNum, ICollection<int> dustQuality)
	{
		this.stageId = stageId;
		this.difficulty = difficulty;
		this.useBoom = useBoom;
		// The constructor copies the given collections into new lists, so later changes to the
		// caller's collections do not reach this bean; a null collection becomes an empty list.
		this.petIds = new List<int>();
		if (petIds != null) {
			this.petIds.AddRange(petIds);
		}
		this.dust = dust;
		this.wipeOutNum = wipeOutNum;
		this.dustQuality = new List<int>();
		if (dustQuality != null) {
			this.dustQuality.AddRange(dustQuality);
		}
	}
	public WipeOutStage()
	{
		petIds = new List<int>();
		dustQuality = new List<int>();
	}
	public void reset()
	{
		stageId = 0;
		difficulty = 0;
		useBoom = 0;
		petIds.Clear();
		dust = 0;
		wipeOutNum = 0;
		dustQuality.Clear();
	}
	public void assign(ref WipeOutStage b)
	{
		stageId = b.stageId;
		difficulty = b.difficulty;
		useBoom = b.useBoom;
		petIds.Clear();
		if (b.petIds != null) {
			petIds.AddRange(b.petIds);
		}
		dust = b.dust;
		wipeOutNum = b.wipeOutNum;
		dustQuality.Clear();
		if (b.dustQuality != null) {
			dustQuality.AddRange(b.dustQuality);
		}
	}
	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 256; }
	public void init() {
		petIds = new List<int>();
		dustQuality = new List<int>();
	}
	public static WipeOutStage create() {
		var bean = new WipeOutStage();
		return bean;
	}
	public OctetsStream marshal (OctetsStream _os_) {
		{
			if(stageId != 0)
			{
				_os_.marshal1(4);
				_os_.marshal(stageId);
			}
		}
		{
			if(difficulty != 0)
			{
				_os_.marshal1(8);
				_os_.marshal(difficulty);
			}
		}
		{
			if(useBoom != 0)
			{
				_os_.marshal1(12);
				_os_.marshal(useBoom);
			}
		}
		{
			if (petIds != null && petIds.Count > 0)
			{
				// The high byte 0x13 is the tag for field 4 with wire type 3 (4 << 2 | 3 = 19),
				// and the low byte 0 is the sub-type byte that unmarshal reads next: upper bits
				// zero mark a plain list, low bits give element type 0.
				_os_.marshal2(4864);
				_os_.marshalUInt(petIds.Count);
				for(int _i=0; _i<petIds.Count; ++_i)
				{
					_os_.marshal(petIds[_i]);
				}
			}
		}
		{
			if(dust != 0)
			{
				_os_.marshal1(20);
				_os_.marshal(dust);
			}
		}
		{
			if(wipeOutNum != 0)
			{
				_os_.marshal1(24);
				_os_.marshal(wipeOutNum);
			}
		}
		{
			if (dustQuality != null && dustQuality.Count > 0)
			{
				// Same layout for field 7: 0x1F00 gives tag 31 (7 << 2 | 3) and sub-type 0.
				_os_.marshal2(7936);
				_os_.marshalUInt(dustQuality.Count);
				for(int _i=0; _i<dustQuality.Count; ++_i)
				{
					_os_.marshal(dustQuality[_i]);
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
				stageId = _os_.unmarshalInt(_type_);
				break;
			case 2:
				difficulty = _os_.unmarshalInt(_type_);
				break;
			case 3:
				useBoom = _os_.unmarshalInt(_type_);
				break;
			case 4:
				petIds.Clear();
				// Wire type 3 marks a container; any other type cannot be this list, so the value
				// is skipped and petIds stays empty.
				if (_type_ != 3) _os_.unmarshalSkipVar(_type_); else {
					_type_ = _os_.unmarshalUInt1();
					// A sub-type with any bit above the low three set is not a plain list and is
					// skipped whole.
					if ((_type_ >> 3) != 0) _os_.unmarshalSkipVarSub(_type_);
					else {
						_type_ &= 7;
						int _size_ = _os_.unmarshalUInt();
						// Capacity is capped at 65536 so a large declared count does not reserve
						// memory up front; with a count of 100000 the list starts at 65536 and
						// grows as Add continues.
						petIds.Capacity = _size_ < 65536 ? _size_ : 65536;
						// Pre-decrement runs the body exactly _size_ times: a count of 3 steps
						// through 2, 1, 0, and a count of 0 adds nothing.
						while (--_size_ >= 0)
						{
							petIds.Add(_os_.unmarshalIntKV(_type_));
						}
					}
				}
				break;
			case 5:
				dust = _os_.unmarshalInt(_type_);
				break;
			case 6:
				wipeOutNum = _os_.unmarshalInt(_type_);
				break;
			case 7:
				dustQuality.Clear();
				if (_type_ != 3) _os_.unmarshalSkipVar(_type_); else {
					_type_ = _os_.unmarshalUInt1();
					if ((_type_ >> 3) != 0) _os_.unmarshalSkipVarSub(_type_);
					else {
						_type_ &= 7;
						int _size_ = _os_.unmarshalUInt();
						dustQuality.Capacity = _size_ < 65536 ? _size_ : 65536;
						while (--_size_ >= 0)
						{
							dustQuality.Add(_os_.unmarshalIntKV(_type_));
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
