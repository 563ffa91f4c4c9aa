/*
 * Carries the friend info and a friend version number and converts them to and from an
 * OctetsStream as tagged fields. The nested BasicFriendInfo is written as field 3 with wire type 2
 * and dropped again if it holds nothing. unmarshal refills a freshly created BasicFriendInfo
 * through unmarshalBean, and skips unknown ids.
 */
using LanraRel.Bean;
using System;

namespace LanraRel.Bean
{
	public class FriendOtherAddFriendRe : IBean
	{
		public const int BEAN_TYPE = 247; // 0xF7

		public int pIndex;
		public BasicFriendInfo friendInfo;
		public int friendVersion;

		/// <summary>
		/// friendInfo is set from the _friendInfo_ argument.
		/// </summary>
		public FriendOtherAddFriendRe(BasicFriendInfo _friendInfo_, int _friendVersion_)
		{
			// Stores the caller's object itself rather than a copy. friendInfo must not be null,
			// since reset, assign and marshal call into it.
			this.friendInfo = _friendInfo_;
			this.friendVersion = _friendVersion_;
		}

		public FriendOtherAddFriendRe()
		{
			this.friendInfo = LanraRel.Bean.BasicFriendInfo.create();
		}

		public void reset()
		{
			friendInfo.reset();
			friendVersion = (0);
		}

		public void assign(ref FriendOtherAddFriendRe _b_)
		{
			// Copies into this bean's own nested object, so the friendInfo reference itself stays
			// the same; pIndex is not copied.
			this.friendInfo.assign(ref _b_.friendInfo);
			this.friendVersion = _b_.friendVersion;
		}

		public int Type()
		{
			return FriendOtherAddFriendRe.BEAN_TYPE;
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
			return 1024;
		}

		public void init()
		{
			friendInfo = LanraRel.Bean.BasicFriendInfo.create();
			
		}
		public static LanraRel.Bean.FriendOtherAddFriendRe create()
		{
			LanraRel.Bean.FriendOtherAddFriendRe c_ = new FriendOtherAddFriendRe();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			// Records the stream size so an empty nested bean can be cut back off.
			int _state_ = _os_.size();
			this.friendInfo.marshal(_os_.marshal1(14));
			// If fewer than 3 bytes were added, only the tag 14 (field 3, wire type 2) and the
			// nested terminator were written, for 2 bytes, so the field is removed.
			if (_os_.size()-_state_ < 3)
			{
				_os_.resize(_state_);
			}
			if (this.friendVersion != 0)
			{
				_os_.marshal1(20).marshal(this.friendVersion);
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// init replaces friendInfo with a new object, so data from the stream never lands in
			// an object that another holder shares.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 3: //friendInfo
					_os_.unmarshalBean(this.friendInfo, _t_);
					break;
				case 5: //friendVersion
					this.friendVersion = _os_.unmarshalInt(_t_);
					break;
				case 62: //pIndex
					this.pIndex = _os_.unmarshalInt(_t_);
					break;
				default: //property没有包含的数据，根据wire type做skip处理
					_os_.unmarshalSkipVar(_t_);
					break;
				}
			}

		}
	}
}
