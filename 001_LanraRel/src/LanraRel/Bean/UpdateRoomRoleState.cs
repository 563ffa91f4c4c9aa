/*
 * Carries a role id, a new state, a list of MapItem beans, a room id and a gs id as tagged fields
 * 1 to 5, plus pIndex as field 62. marshal writes the scalars only when non-zero and the list only
 * when non-empty, ending with a zero byte. unmarshal rebuilds the list through init and reads tags
 * until it reaches that byte. Tags 4 and 16 carry the two longs, and 8 and 20 carry the ints.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean 
{
public class UpdateRoomRoleState : IBean
{
	public const int BEAN_TYPE = 120049;

	public int pIndex;

	public long changeRid;
	public int newState;
	public List<global::LanraRel.Bean.MapItem> mapItem;
	public long roomId;
	public int gsId;

	/// <summary>
	/// The collection is copied into a new list, and a null argument gives an empty one.
	/// </summary>
	public UpdateRoomRoleState(long changeRid_, int newState_, ICollection<global::LanraRel.Bean.MapItem> mapItem_, long roomId_, int gsId_)
	{
		this.changeRid = changeRid_;
		this.newState = newState_;
		this.mapItem = new List<global::LanraRel.Bean.MapItem>();
		if (mapItem_ != null) {
			this.mapItem.AddRange(mapItem_);
		}
		this.roomId = roomId_;
		this.gsId = gsId_;
	}

	public UpdateRoomRoleState()
	{
		mapItem = new List<global::LanraRel.Bean.MapItem>();
	}

	public void reset()
	{
		changeRid = 0;
		newState = 0;
		mapItem.Clear();
		roomId = 0;
		gsId = 0;
	}

	/// <summary>
	/// mapItem is refilled in place, so this object keeps its own list instance. pIndex is not
	/// copied.
	/// </summary>
	public void assign(ref UpdateRoomRoleState _o_)
	{
		changeRid = _o_.changeRid;
		newState = _o_.newState;
		mapItem.Clear();
		if (_o_.mapItem != null) mapItem.AddRange(_o_.mapItem);
		roomId = _o_.roomId;
		gsId = _o_.gsId;
	}

	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 256; }

    /// <summary>
    /// Only mapItem is replaced, so the scalar fields keep their old values when the input leaves
    /// them out.
    /// </summary>
    public void init()
	{
		mapItem = new List<global::LanraRel.Bean.MapItem>();
	}

	public static UpdateRoomRoleState create() 
	{
		var r = new UpdateRoomRoleState();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (changeRid != 0) {
			_os_.marshal1(4).marshal(changeRid);
		}
		if (newState != 0) {
			_os_.marshal1(8).marshal(newState);
		}
		if (mapItem != null && mapItem.Count > 0) {
			// 3842 is 15 * 256 + 2. The 15 is field 3 with type 3, and sub-tag 2 is the element
			// encoding that unmarshal passes to unmarshalBeanKV for each MapItem.
			_os_.marshal2(3842).marshalUInt(mapItem.Count);
			for (int _i_ = 0; _i_ < mapItem.Count; _i_++) {
				_os_.marshal(mapItem[_i_]);
			}
		}
		if (roomId != 0) {
			// roomId is written after the list, and unmarshal matches fields by number, so it
			// still lands in case 4.
			_os_.marshal1(16).marshal(roomId);
		}
		if (gsId != 0) {
			_os_.marshal1(20).marshal(gsId);
		}
		if (pIndex != 0) {
			_os_.marshal1(248).marshal(pIndex);
		}
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: changeRid = _os_.unmarshalLong(_t_); break;
			case 2: newState = _os_.unmarshalInt(_t_); break;
			case 3: {
				// Cleared before the type check, so an entry with the wrong type leaves mapItem
				// empty while its bytes are skipped.
				mapItem.Clear();
				if (_t_!=3) {
					_os_.unmarshalSkipVar(_t_);
					break;
				}
				_t_ = _os_.unmarshalUInt1();
				if ((_t_ >> 3) != 0) {
					_os_.unmarshalSkipVarSub(_t_);
					break;
				}
				_t_ &= 7;
					int _n_ = _os_.unmarshalUInt();
					// Caps preallocation at 65536. For _n_ = 3 the capacity is 3, and larger
					// counts still read all _n_ items, with the list growing past the cap.
					mapItem.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) {
						mapItem.Add(_os_.unmarshalBeanKV(global::LanraRel.Bean.MapItem.create(), _t_));
					}
				}
				break;
			case 4: roomId = _os_.unmarshalLong(_t_); break;
			case 5: gsId = _os_.unmarshalInt(_t_); break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
