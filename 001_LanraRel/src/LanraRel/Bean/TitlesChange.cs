/*
 * Holds three lists, title ids, Title beans and ids to remove, and converts them to and from an
 * OctetsStream using a tagged encoding. Each tag byte puts a field number in its upper bits and a
 * two-bit type in its low two bits. marshal writes only non-empty lists and a non-zero pIndex,
 * then a zero byte. unmarshal reads tags until it meets that zero byte, and it skips any field
 * number it does not know.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean 
{
public class TitlesChange : IBean
{
	public const int BEAN_TYPE = 3107;

	public int pIndex;

	public List<int> titleIds;
	public List<global::LanraRel.Bean.Title> titles;
	public List<int> removeIds;

	/// <summary>
	/// Copies each given collection into a new list, and a null argument gives an empty list, so
	/// all three fields are non-null once construction ends.
	/// </summary>
	public TitlesChange(ICollection<int> titleIds_, ICollection<global::LanraRel.Bean.Title> titles_, ICollection<int> removeIds_)
	{
		this.titleIds = new List<int>();
		if (titleIds_ != null) {
			this.titleIds.AddRange(titleIds_);
		}
		this.titles = new List<global::LanraRel.Bean.Title>();
		if (titles_ != null) {
			this.titles.AddRange(titles_);
		}
		this.removeIds = new List<int>();
		if (removeIds_ != null) {
			this.removeIds.AddRange(removeIds_);
		}
	}

	public TitlesChange()
	{
		titleIds = new List<int>();
		titles = new List<global::LanraRel.Bean.Title>();
		removeIds = new List<int>();
	}

	public void reset()
	{
		titleIds.Clear();
		titles.Clear();
		removeIds.Clear();
	}

	/// <summary>
	/// Refills the existing lists from _o_ instead of taking _o_'s list objects, and a null list in
	/// _o_ leaves the matching list empty. pIndex is not copied.
	/// </summary>
	public void assign(ref TitlesChange _o_)
	{
		titleIds.Clear();
		if (_o_.titleIds != null) titleIds.AddRange(_o_.titleIds);
		titles.Clear();
		if (_o_.titles != null) titles.AddRange(_o_.titles);
		removeIds.Clear();
		if (_o_.removeIds != null) removeIds.AddRange(_o_.removeIds);
	}

	public int Type() { return BEAN_TYPE; }
	public int reType() { return 0; }
	public int initSize() { return 64; }
	public int getPIndex() { return pIndex; }
	public void setPIndex(int pIndex) { this.pIndex = pIndex; }
	public int maxSize() { return 256; }

    /// <summary>
    /// Replaces the lists with new instances rather than clearing them, so a list reference taken
    /// before unmarshal does not receive the decoded items.
    /// </summary>
    public void init()
	{
		titleIds = new List<int>();
		titles = new List<global::LanraRel.Bean.Title>();
		removeIds = new List<int>();
	}

	public static TitlesChange create() 
	{
		var r = new TitlesChange();
		return r;
	}

	public OctetsStream marshal(OctetsStream _os_)
	{
		if (titleIds != null && titleIds.Count > 0) {
			// 1792 is 7 * 256 + 0. The 7 is field 1 shifted left by two plus type 3, the only type
			// that case 1 of unmarshal accepts. The 0 is the element sub-tag that passes its (_t_
			// >> 3) check. The element count comes next, then each element.
			_os_.marshal2(1792).marshalUInt(titleIds.Count);
			for (int _i_ = 0; _i_ < titleIds.Count; _i_++) {
				_os_.marshal(titleIds[_i_]);
			}
		}
		if (titles != null && titles.Count > 0) {
			// 2818 is 11 * 256 + 2: field 2 with type 3, and sub-tag 2, which unmarshal passes to
			// unmarshalBeanKV for each Title.
			_os_.marshal2(2818).marshalUInt(titles.Count);
			for (int _i_ = 0; _i_ < titles.Count; _i_++) {
				_os_.marshal(titles[_i_]);
			}
		}
		if (removeIds != null && removeIds.Count > 0) {
			_os_.marshal2(3840).marshalUInt(removeIds.Count);
			for (int _i_ = 0; _i_ < removeIds.Count; _i_++) {
				_os_.marshal(removeIds[_i_]);
			}
		}
		if (pIndex != 0) {
			// 248 is 62 << 2, the field number matched by case 62 in unmarshal.
			_os_.marshal1(248).marshal(pIndex);
		}
		// The zero byte ends the bean, because unmarshal returns when it reads field number 0.
		return _os_.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream _os_)
	{
		init();
		while (true) {
			int _v_ = _os_.unmarshalUInt1();
			// For tag byte 11, _t_ is 3 and the field number _v_ >> 2 is 2.
			int _t_ = _v_ & 3;
			switch (_v_ >> 2)
			{
			case 0: return _os_;
			case 1: {
				// The list is cleared before its type is checked, so an entry with the wrong type
				// leaves the list empty and its bytes are skipped.
				titleIds.Clear();
				if (_t_!=3) {
					_os_.unmarshalSkipVar(_t_);
					break;
				}
				// Only a second tag byte below 8 is accepted, and its low three bits give the
				// encoding of each element.
				_t_ = _os_.unmarshalUInt1();
				if ((_t_ >> 3) != 0) {
					_os_.unmarshalSkipVarSub(_t_);
					break;
				}
				_t_ &= 7;
					int _n_ = _os_.unmarshalUInt();
					// Preallocation is capped at 65536, but the loop still reads all _n_ elements.
					// For _n_ = 100000 the capacity starts at 65536 and grows as items are added.
					titleIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) {
						titleIds.Add(_os_.unmarshalIntKV(_t_));
					}
				}
				break;
			case 2: {
				titles.Clear();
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
					titles.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) {
						titles.Add(_os_.unmarshalBeanKV(global::LanraRel.Bean.Title.create(), _t_));
					}
				}
				break;
			case 3: {
				removeIds.Clear();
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
					removeIds.Capacity = _n_ < 65536 ? _n_ : 65536;
					for (; _n_ > 0; _n_--) {
						removeIds.Add(_os_.unmarshalIntKV(_t_));
					}
				}
				break;
			case 62: pIndex = _os_.unmarshalInt(_t_); break;
			// Unknown field numbers are skipped according to their type bits, so input carrying
			// extra fields still decodes.
			default: _os_.unmarshalSkipVar(_t_); break;
			}
		}
	}
}
}
