/*
 * Defines four IBean message types that move stage data through an OctetsStream: two int lists, a
 * stage id with a list of group ids, a single award id, and a result code with a nested Award.
 * Each marshal writes only nonzero or non-empty fields, each behind a tag, and finishes with
 * marshal1(0). Each unmarshal calls init(), then reads tags until it reaches field id 0. For every
 * other tag it dispatches on the id and skips ids it does not know. pIndex travels as field 62 in
 * every type, and reset and assign never touch it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	/// <summary>
	/// 关卡通关进度信息
	/// </summary>
	public class StageCompleteInfo : IBean
	{
		public const int BEAN_TYPE = 90;
		
		/// <summary>
		/// Written as field 62 only when nonzero. reset and assign leave it unchanged, so it
		/// survives both.
		/// </summary>
		public int pIndex;

		public List<int> completeDegreeValues;
		public List<int> completeDegreeKeys;
		/// <summary>
		/// A null collection yields an empty list. Otherwise the elements are copied into a new
		/// list, so later changes to the argument do not reach this object.
		/// </summary>
		public StageCompleteInfo(ICollection<int> completeDegreeValues, ICollection<int> completeDegreeKeys)
		{
			this.completeDegreeValues = new List<int>();
			if (null != completeDegreeValues)
			{
				this.completeDegreeValues.AddRange(completeDegreeValues);
			}
			this.completeDegreeKeys = new List<int>();
			if (null != completeDegreeKeys)
			{
				this.completeDegreeKeys.AddRange(completeDegreeKeys);
			}
		}

		public StageCompleteInfo()
		{
			completeDegreeValues = new List<int>();
			completeDegreeKeys = new List<int>();
		}

		public void reset()
		{
			completeDegreeValues.Clear();
			completeDegreeKeys.Clear();
		}

		/// <summary>
		/// Refills this object's own lists rather than taking b's, so the two objects never share a
		/// list. A null list on b leaves the matching list here empty, and pIndex is not copied.
		/// </summary>
		public void assign(ref StageCompleteInfo b)
		{
			completeDegreeValues.Clear();
			if (null != b.completeDegreeValues)
			{
				completeDegreeValues.AddRange(b.completeDegreeValues);
			}
			completeDegreeKeys.Clear();
			if (null != b.completeDegreeKeys)
			{
				completeDegreeKeys.AddRange(b.completeDegreeKeys);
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
			return 1 << 6;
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
			return 1 << 8;
		}
		
		public void init()
		{
			completeDegreeValues = new List<int>();
			completeDegreeKeys = new List<int>();
		}
		
		public static StageCompleteInfo create()
		{
			StageCompleteInfo o = new StageCompleteInfo();
			return o;
		}

		/// <summary>
		/// A null or empty list is not written at all. Because init() installs empty lists before
		/// decoding, an omitted list reads back empty.
		/// </summary>
		public OctetsStream marshal(OctetsStream s)
		{
			if (null != completeDegreeValues && 0 < completeDegreeValues.Count)
			{
				s.marshal2(56 << 5 | 0);
				s.marshalUInt(completeDegreeValues.Count);
				for (int _key_ = 0; _key_ < completeDegreeValues.Count; ++_key_)
				{
					s.marshal(completeDegreeValues[_key_]);
				}
			}
			if (null != completeDegreeKeys && 0 < completeDegreeKeys.Count)
			{
				s.marshal2(88 << 5 | 0);
				s.marshalUInt(completeDegreeKeys.Count);
				for (int _key_ = 0; _key_ < completeDegreeKeys.Count; ++_key_)
				{
					s.marshal(completeDegreeKeys[_key_]);
				}
			}
			if (0 != pIndex)
			{
				// 31 << 3 is 248. The reader splits it into 248 >> 2 = 62 and 248 & 3 = 0, which
				// is why pIndex is handled under case 62.
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			// The closing marshal1(0) decodes as field id 0, the case that returns from the
			// unmarshal loop.
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			// Fresh lists are installed before any field is read, so decoded data never mixes with
			// earlier list contents.
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				// The low two bits carry the encoding kind and the rest carry the field id. For
				// example, tag 4 (1 << 2 | 0) gives field 1 with subtype 0.
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					// Clearing first means that if a field id repeats in the stream, the later
					// copy replaces the list instead of appending to it.
					completeDegreeValues.Clear();
					// A list is only read under subtype 3. Any other encoding for this id is
					// skipped and the list stays empty.
					if (3 != _subtype_)
					{
						s.unmarshalSkipVar(_subtype_);
						break;
					}
					_subtype_ = s.unmarshalUInt1();
					// A second byte follows. If any of its bits above the low three are set, the
					// whole container is skipped. Otherwise its low three bits select how
					// unmarshalIntKV reads each element.
					if (0 != _subtype_ >> 3)
					{
						s.unmarshalSkipVarSub(_subtype_);
						break;
					}
					_subtype_ &= 7;
					int _size_ = s.unmarshalUInt();
					// Capacity is capped at 65536 so a large declared count cannot force one huge
					// allocation up front. Counts above the cap still load, because Add grows the
					// list as needed.
					completeDegreeValues.Capacity = 65536 < _size_ ? 65536 : _size_;
					for (; 0 < _size_; --_size_)
					{
						completeDegreeValues.Add(s.unmarshalIntKV(_subtype_));
					}
				} break;
				case 2: {
					completeDegreeKeys.Clear();
					if (3 != _subtype_)
					{
						s.unmarshalSkipVar(_subtype_);
						break;
					}
					_subtype_ = s.unmarshalUInt1();
					if (0 != _subtype_ >> 3)
					{
						s.unmarshalSkipVarSub(_subtype_);
						break;
					}
					_subtype_ &= 7;
					int _size_ = s.unmarshalUInt();
					completeDegreeKeys.Capacity = 65536 < _size_ ? 65536 : _size_;
					for (; 0 < _size_; --_size_)
					{
						completeDegreeKeys.Add(s.unmarshalIntKV(_subtype_));
					}
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				// Unknown ids are skipped according to their subtype, so streams carrying fields
				// this type does not define still parse.
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 关卡互斥信息
	/// </summary>
	public class StageMutexInfo : IBean
	{
		public const int BEAN_TYPE = 2147287070;
		
		public int pIndex;

		public int stageId;
		public List<int> removedGroupIds;
		/// <summary>
		/// stageId is taken as given. A null removedGroupIds gives an empty list, and a non-null
		/// one is copied element by element.
		/// </summary>
		public StageMutexInfo(int stageId, ICollection<int> removedGroupIds)
		{
			this.stageId = stageId;
			this.removedGroupIds = new List<int>();
			if (null != removedGroupIds)
			{
				this.removedGroupIds.AddRange(removedGroupIds);
			}
		}

		public StageMutexInfo()
		{
			removedGroupIds = new List<int>();
		}

		public void reset()
		{
			stageId = 0;
			removedGroupIds.Clear();
		}

		public void assign(ref StageMutexInfo b)
		{
			stageId = b.stageId;
			removedGroupIds.Clear();
			if (null != b.removedGroupIds)
			{
				removedGroupIds.AddRange(b.removedGroupIds);
			}
		}

		public int Type()
		{
			return BEAN_TYPE;
		}

		public int reType()
		{
			// Shift binds tighter than &, so this evaluates to 84 & 127 = 84. The other types in
			// this group return 0.
			return 42 << 1 & 127;
		}

		public int initSize()
		{
			return 1 << 6;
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
			return 1 << 11;
		}
		
		public void init()
		{
			removedGroupIds = new List<int>();
		}
		
		public static StageMutexInfo create()
		{
			StageMutexInfo o = new StageMutexInfo();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != stageId)
			{
				// 1 << 2 | 0 = 4, meaning field 1 with subtype 0, which case 1 reads back as
				// stageId.
				s.marshal1(1 << 2 | 0);
				s.marshal(stageId);
			}
			if (null != removedGroupIds && 0 < removedGroupIds.Count)
			{
				s.marshal2(88 << 5 | 0);
				s.marshalUInt(removedGroupIds.Count);
				for (int _key_ = 0; _key_ < removedGroupIds.Count; ++_key_)
				{
					s.marshal(removedGroupIds[_key_]);
				}
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					stageId = s.unmarshalInt(_subtype_);
				} break;
				case 2: {
					removedGroupIds.Clear();
					if (3 != _subtype_)
					{
						s.unmarshalSkipVar(_subtype_);
						break;
					}
					_subtype_ = s.unmarshalUInt1();
					if (0 != _subtype_ >> 3)
					{
						s.unmarshalSkipVarSub(_subtype_);
						break;
					}
					_subtype_ &= 7;
					int _size_ = s.unmarshalUInt();
					removedGroupIds.Capacity = 65536 < _size_ ? 65536 : _size_;
					for (; 0 < _size_; --_size_)
					{
						removedGroupIds.Add(s.unmarshalIntKV(_subtype_));
					}
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 每日额外奖励
	/// </summary>
	public class StageStarAward : IBean
	{
		public const int BEAN_TYPE = 97;
		
		public int pIndex;

		public int starAwardId; //1  起值
		public StageStarAward(int starAwardId)
		{
			this.starAwardId = starAwardId;
		}

		public StageStarAward()
		{
		}

		public void reset()
		{
			starAwardId = 0;
		}

		public void assign(ref StageStarAward b)
		{
			starAwardId = b.starAwardId;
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
			return 1 << 6;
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
			return 1 << 8;
		}
		
		public void init()
		{
		}
		
		public static StageStarAward create()
		{
			StageStarAward o = new StageStarAward();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			// A zero starAwardId is left out of the stream, and only a nonzero one produces tag 4
			// followed by the value.
			if (0 != starAwardId)
			{
				s.marshal1(1 << 2 | 0);
				s.marshal(starAwardId);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					starAwardId = s.unmarshalInt(_subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}

	/// <summary>
	/// 领取每日额外奖励
	/// </summary>
	public class StageStarAwardRe : IBean
	{
		public const int BEAN_TYPE = 98;
		
		public int pIndex;

		public int ret;
		public Bean.Award award;
		public StageStarAwardRe(int ret, Bean.Award award)
		{
			this.ret = ret;
			// A null award becomes a fresh Award. This keeps the field non-null for reset, assign
			// and marshal, which call into it without a check.
			this.award = null != award ? award : Bean.Award.create();
		}

		public StageStarAwardRe()
		{
			award = Bean.Award.create();
		}

		public void reset()
		{
			ret = 0;
			award.reset();
		}

		public void assign(ref StageStarAwardRe b)
		{
			ret = b.ret;
			// Copies into the existing Award instead of swapping the reference, so code already
			// holding this.award sees the new values.
			award.assign(ref b.award);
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
			return 1 << 6;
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
			return 1 << 10;
		}
		
		public void init()
		{
			award = Bean.Award.create();
		}
		
		public static StageStarAwardRe create()
		{
			StageStarAwardRe o = new StageStarAwardRe();
			return o;
		}

		public OctetsStream marshal(OctetsStream s)
		{
			if (0 != ret)
			{
				s.marshal1(1 << 2 | 0);
				s.marshal(ret);
			}
			// Records the stream size so that the award's tag and body can be rolled back below.
			int _mpos0_ = s.size();
			// 2 << 2 | 2 = 10, meaning field 2 with subtype 2, the form case 2 hands to
			// unmarshalBean.
			award.marshal(s.marshal1(2 << 2 | 2));
			// If the tag and the award together added fewer than 3 bytes, the stream is cut back
			// and field 2 is omitted. The reader then keeps the new Award that init() created.
			if (3 > s.size() - _mpos0_)
			{
				s.resize(_mpos0_);
			}
			if (0 != pIndex)
			{
				s.marshal1(31 << 3);
				s.marshal(pIndex);
			}
			return s.marshal1(0);
		}
		
		public OctetsStream unmarshal(OctetsStream s)
		{
			init();
			for (; ; )
			{
				var _type_ = s.unmarshalUInt1();
				int _subtype_ = _type_ & 3;
				switch (_type_ >> 2)
				{
				case 0: { return s; }
				case 1: {
					ret = s.unmarshalInt(_subtype_);
				} break;
				case 2: {
					s.unmarshalBean(award, _subtype_);
				} break;
				case 62: {
					pIndex = s.unmarshalInt(_subtype_);
				} break;
				default: { s.unmarshalSkipVar(_subtype_); } break;
				}
			}
		}
	}
}
