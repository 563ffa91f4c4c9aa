/*
 * Holds three lists (completed, countsType, countsValue) plus pIndex, and converts them to and
 * from an OctetsStream as a run of tagged fields ended by a zero byte. marshal writes each
 * non-empty list as a header, an element count and the elements, then a nonzero pIndex. unmarshal
 * reads headers until the zero byte and rebuilds each list. reset and assign call Clear with no
 * null check, so they rely on the lists that the constructors and init create.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
	public class GetOtherRoleAchievementInfoRe : IBean
	{
		public const int BEAN_TYPE = 331;
		public int pIndex;
		public List<int> completed;
		public List<int> countsType;
		public List<AchievementCount> countsValue;
		
		/// <summary>
		/// Each given collection is copied into a new list, so later changes to the caller's
		/// collections do not reach this bean; a null argument leaves that list empty.
		/// </summary>
		public GetOtherRoleAchievementInfoRe(ICollection<int> completed, ICollection<int> countsType, ICollection<AchievementCount> countsValue)
		{
			this.completed = new List<int>();
			if (completed != null) {
				this.completed.AddRange(completed);
			}
			this.countsType = new List<int>();
			if (countsType != null) {
				this.countsType.AddRange(countsType);
			}
			this.countsValue = new List<AchievementCount>();
			if (countsValue != null) {
				this.countsValue.AddRange(countsValue);
			}
		}
		public GetOtherRoleAchievementInfoRe()
		{
			completed = new List<int>();
			countsType = new List<int>();
			countsValue = new List<AchievementCount>();
		}
		/// <summary>
		/// Empties the lists in place and leaves pIndex as it is.
		/// </summary>
		public void reset()
		{
			completed.Clear();
			countsType.Clear();
			countsValue.Clear();
		}
		/// <summary>
		/// Copies b's list contents into this bean's existing lists. pIndex is not copied, and b is
		/// only read even though it is passed by ref.
		/// </summary>
		public void assign(ref GetOtherRoleAchievementInfoRe b)
		{
			completed.Clear();
			if (b.completed != null) {
				completed.AddRange(b.completed);
			}
			countsType.Clear();
			if (b.countsType != null) {
				countsType.AddRange(b.countsType);
			}
			countsValue.Clear();
			if (b.countsValue != null) {
				countsValue.AddRange(b.countsValue);
			}
		}
		
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType()
		{
			return 0;
		}
		public int initSize()
		{
			return 64;
		}
		public int getPIndex()
		{
			return pIndex;
		}
		public void setPIndex(int pIndex)
		{
			this.pIndex = pIndex;
		}
		public int maxSize()
		{
			return 10 * 1024;
		}
		/// <summary>
		/// Replaces the lists instead of clearing them, so a list reference taken before unmarshal
		/// keeps its old contents.
		/// </summary>
		public void init()
		{
			completed = new List<int>();
			countsType = new List<int>();
			countsValue = new List<AchievementCount>();
		}
		public static GetOtherRoleAchievementInfoRe create()
		{
			GetOtherRoleAchievementInfoRe self = new GetOtherRoleAchievementInfoRe();
			return self;
		}
		
		public OctetsStream marshal(OctetsStream _os_)
		{
			// Null or empty lists are not written. 1792 is 0x0700, and unmarshal reads it back as
			// field 0x07 >> 2 = 1 with tag 0x07 & 3 = 3, followed by element kind 0.
			if (completed != null && completed.Count > 0) {
				_os_.marshal2(1792).marshalUInt(completed.Count);
				for (int _idx0_ = 0; _idx0_ < completed.Count; ++_idx0_) {
					_os_.marshal(completed[_idx0_]);
				}
			}
			// 2816 is 0x0B00, which is field 2 with tag 3 and element kind 0.
			if (countsType != null && countsType.Count > 0) {
				_os_.marshal2(2816).marshalUInt(countsType.Count);
				for (int _idx0_ = 0; _idx0_ < countsType.Count; ++_idx0_) {
					_os_.marshal(countsType[_idx0_]);
				}
			}
			// 3842 is 0x0F02, which is field 3 with element kind 2; unmarshal passes that kind to
			// unmarshalBeanKV for each AchievementCount.
			if (countsValue != null && countsValue.Count > 0) {
				_os_.marshal2(3842).marshalUInt(countsValue.Count);
					for(int _idx0_ = 0; _idx0_ < countsValue.Count; ++_idx0_) {
						_os_.marshal(countsValue[_idx0_]);
					}
			}

			// 248 is 62 << 2 with tag 0, which matches case 62 below.
			if (pIndex != 0) {
				_os_.marshal1(248).marshal(pIndex);
			}
			// unmarshal stops when it reads this zero byte as field number 0.
			return _os_.marshal1(0);
		}
		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// Because unmarshal starts from fresh lists, a list that is absent from the stream
			// comes back empty.
			init();
			for (;;) {
				// In each header byte, the upper bits give the field number and the low two bits
				// give the value tag.
				int _toff_ = _os_.unmarshalUInt1();
				int _tag_ = _toff_ & 3;
				switch (_toff_ >> 2) {
				case 0:
					return _os_;
				case 1:
				{
					// Clearing first means a repeated field replaces the list rather than
					// appending to it. If the tag is not 3, the value is skipped and the list
					// stays empty.
					completed.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					// Any bit above the low three in this second byte makes the whole value be
					// skipped. Otherwise the low three bits are the element kind.
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					// Capacity is capped at 65536, but all _size_ elements are still added. A
					// count of 100000, for example, reserves 65536 slots and the list then grows.
					completed.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						completed.Add(_os_.unmarshalIntKV(_tag_));
					}
					break;
				}
				case 2:
				{
					countsType.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					countsType.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						countsType.Add(_os_.unmarshalIntKV(_tag_));
					}
					break;
				}
				case 3:
				{
					countsValue.Clear();
					if(_tag_ != 3) {
						_os_.unmarshalSkipVar(_tag_);
						break;
					}
					_tag_ = _os_.unmarshalUInt1();
					if ((_tag_ >> 3) != 0) {
						_os_.unmarshalSkipVarSub(_tag_);
						break;
					}
					_tag_ &= 7;
					int _size_ = _os_.unmarshalUInt();
					countsValue.Capacity = _size_ < 65536 ? _size_ : 65536;
					for (; _size_ > 0; --_size_) {
						countsValue.Add(_os_.unmarshalBeanKV(AchievementCount.create(), _tag_));
					}
					break;
				}
				case 62:
					pIndex = _os_.unmarshalInt(_tag_);
					break;
				// Unknown field numbers are skipped by their tag, so the loop still reaches the
				// terminator.
				default:
					_os_.unmarshalSkipVar(_tag_);
					break;
				}
			}
		}
	}
	// class GetOtherRoleAchievementInfoRe
} // namespace LanraRel.Bean
