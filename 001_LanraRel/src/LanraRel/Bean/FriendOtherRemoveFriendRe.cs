/*
 * Carries the friend info and a friend version number and converts them to and from an
 * OctetsStream. The layout matches FriendOtherAddFriendRe: the nested BasicFriendInfo is field 3
 * with wire type 2, friendVersion is field 5, pIndex is field 62, and a 0 terminator ends it.
 * unmarshal fills a freshly created nested bean and skips ids it does not know.
 */
using LanraRel.Bean;
using System;

namespace LanraRel.Bean
{
	public class FriendOtherRemoveFriendRe : IBean
	{
		public const int BEAN_TYPE = 248; // 0xF8

		public int pIndex;
		public BasicFriendInfo friendInfo;
		public int friendVersion;

		/// <summary>
		/// friendInfo is set from the _friendInfo_ argument.
		/// </summary>
		public FriendOtherRemoveFriendRe(BasicFriendInfo _friendInfo_, int _friendVersion_)
		{
			// Keeps the caller's reference, so outside changes to that object show up here. A
			// non-null object is needed, since reset, assign and marshal call into it.
			this.friendInfo = _friendInfo_;
			this.friendVersion = _friendVersion_;
		}

		public FriendOtherRemoveFriendRe()
		{
			this.friendInfo = LanraRel.Bean.BasicFriendInfo.create();
		}

		public void reset()
		{
			friendInfo.reset();
			friendVersion = (0);
		}

		public void assign(ref FriendOtherRemoveFriendRe _b_)
		{
			// Copies into the existing nested object instead of taking _b_'s reference; pIndex is
			// not copied.
			this.friendInfo.assign(ref _b_.friendInfo);
			this.friendVersion = _b_.friendVersion;
		}

		public int Type()
		{
			return FriendOtherRemoveFriendRe.BEAN_TYPE;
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
		public static LanraRel.Bean.FriendOtherRemoveFriendRe create()
		{
			LanraRel.Bean.FriendOtherRemoveFriendRe c_ = new FriendOtherRemoveFriendRe();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			// Size is taken before the tag so it can be restored if the nested bean turns out
			// empty.
			int _state_ = _os_.size();
			this.friendInfo.marshal(_os_.marshal1(14));
			// An empty nested bean adds only tag 14 and its own 0 terminator, 2 bytes, so anything
			// under 3 bytes is truncated away.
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
			// A new BasicFriendInfo is created here, so if field 3 is absent the result holds a
			// default one.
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
