/*
 * Holds a footstone's id, type, shown roles, remaining HP percent, seize cooldown and seizing
 * guild id, and converts them to and from an OctetsStream as tagged fields. marshal writes each
 * non-zero scalar and a non-empty roleShowInfo list under its own tag, then pIndex as field 62,
 * then a 0 terminator. unmarshal reads tags until field 0 and skips unknown ids by wire type. The
 * field numbers are 1, 2, 4, 5 and 6 for the scalars and 3 for the list, so both methods must be
 * kept in step when a field is added.
 */
using LanraRel.Bean;
using System;
using System.Collections;
using System.Collections.Generic;

namespace LanraRel.Bean
{
	public class FootStoneInfo : IBean
	{
		public const int BEAN_TYPE = 122007; // 0x1DC97

		public int pIndex;
		public int footStoneId;
		public int footStoneType;
		public List<RoleShowInfo> roleShowInfo;
		public int restHpPercent;
		public int seizeCd;
		public long seizeGuildId;

		public FootStoneInfo(int _footStoneId_, int _footStoneType_, ICollection<RoleShowInfo> _roleShowInfo_, int _restHpPercent_, int _seizeCd_, long _seizeGuildId_)
		{
			this.footStoneId = _footStoneId_;
			this.footStoneType = _footStoneType_;
			// Copies the given entries into a new list, so later changes to the caller's
			// collection do not reach this bean; null gives an empty list.
			this.roleShowInfo = new List<RoleShowInfo>();
			if (_roleShowInfo_ != null)
				this.roleShowInfo.AddRange(_roleShowInfo_);
			this.restHpPercent = _restHpPercent_;
			this.seizeCd = _seizeCd_;
			this.seizeGuildId = _seizeGuildId_;
		}

		public FootStoneInfo()
		{
			this.roleShowInfo = new List<RoleShowInfo>();
		}

		public void reset()
		{
			footStoneId = (0);
			footStoneType = (0);
			roleShowInfo.Clear();
			restHpPercent = (0);
			seizeCd = (0);
			seizeGuildId = (0L);
		}

		public void assign(ref FootStoneInfo _b_)
		{
			this.footStoneId = _b_.footStoneId;
			this.footStoneType = _b_.footStoneType;
			// Copies the list's references, so RoleShowInfo objects are shared with _b_; pIndex is
			// not copied.
			this.roleShowInfo.Clear();
			if (_b_.roleShowInfo != null)
				this.roleShowInfo.AddRange(_b_.roleShowInfo);
			this.restHpPercent = _b_.restHpPercent;
			this.seizeCd = _b_.seizeCd;
			this.seizeGuildId = _b_.seizeGuildId;
		}

		public int Type()
		{
			return FootStoneInfo.BEAN_TYPE;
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
			return 256;
		}

		public void init()
		{
			roleShowInfo = new List<RoleShowInfo>();
			
		}
		public static LanraRel.Bean.FootStoneInfo create()
		{
			LanraRel.Bean.FootStoneInfo c_ = new FootStoneInfo();
			return c_;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (this.footStoneId != 0)
			{
				// Tag 4 is field 1 with wire type 0; 8, 16, 20 and 24 below are fields 2, 4, 5 and
				// 6 in the same way.
				_os_.marshal1(4).marshal(this.footStoneId);
			}
			if (this.footStoneType != 0)
			{
				_os_.marshal1(8).marshal(this.footStoneType);
			}
			if (this.roleShowInfo != null && this.roleShowInfo.Count > 0)
			{
				// 3842 is 0x0F02, which decodes as field 3 with wire type 3 and sub-byte 2 for
				// bean elements.
				_os_.marshal2(3842).marshalUInt(this.roleShowInfo.Count);
				for (int i_ = 0; i_ < roleShowInfo.Count; i_++)
				{
					_os_.marshal(this.roleShowInfo[i_]);
				}
			}
			if (this.restHpPercent != 0)
			{
				_os_.marshal1(16).marshal(this.restHpPercent);
			}
			if (this.seizeCd != 0)
			{
				_os_.marshal1(20).marshal(this.seizeCd);
			}
			if (this.seizeGuildId != 0L)
			{
				// seizeGuildId is a long written under wire type 0 like the ints, and case 6 reads
				// it back with unmarshalLong.
				_os_.marshal1(24).marshal(this.seizeGuildId);
			}
			if (this.pIndex != 0)
			{
				_os_.marshal1(248).marshal(this.pIndex);
			}
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			// Only roleShowInfo is renewed here; scalars absent from the stream keep their old
			// values.
			this.init();
			while (true)
			{
				int _d_ = _os_.unmarshalUInt1();
				int _t_ = _d_ & 3;
				switch (_d_ >> 2)
				{			
				case 0: //结束符
					return _os_;
				case 1: //footStoneId
					this.footStoneId = _os_.unmarshalInt(_t_);
					break;
				case 2: //footStoneType
					this.footStoneType = _os_.unmarshalInt(_t_);
					break;
				case 3: //roleShowInfo
					// Clear makes a repeated roleShowInfo tag replace earlier entries from the
					// same stream.
					this.roleShowInfo.Clear();
					if (_t_ != 3)
						_os_.unmarshalSkipVar(_t_);
					else
					{
						_t_ = _os_.unmarshalUInt1();
						if ((_t_ >> 3) != 0)
							_os_.unmarshalSkipVarSub(_t_);
						else
						{
							_t_ &= 7;
							int _i_ = _os_.unmarshalUInt();
							// The capacity is capped at 65536, but the loop still reads the full
							// count.
							roleShowInfo.Capacity = _i_ < 65536 ? _i_ : 65536;
							for (; _i_ > 0; _i_--)
								roleShowInfo.Add(
_os_.unmarshalBeanKV(LanraRel.Bean.RoleShowInfo.create(), _t_)
								);
						}
					}
					break;
				case 4: //restHpPercent
					this.restHpPercent = _os_.unmarshalInt(_t_);
					break;
				case 5: //seizeCd
					this.seizeCd = _os_.unmarshalInt(_t_);
					break;
				case 6: //seizeGuildId
					this.seizeGuildId = _os_.unmarshalLong(_t_);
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
