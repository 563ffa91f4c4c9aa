/*
 * Carries a result code and a list of guild invites as a tagged binary message of type 300.
 * marshal writes each field behind a tag whose upper bits are the field number and whose low two
 * bits are a wire type, and it finishes with a zero byte. unmarshal reads tags until it reaches
 * that zero byte. Zero and empty values are not written.
 */
using System;
using System.Collections.Generic;
using LanraRel;

namespace LanraRel.Bean
{
	public class GetInviteGuildsRe : IBean
	{
		public const int BEAN_TYPE = 300;

		public int pIndex;
		public int ret;
		public List<GuildInviteInfo> inviteGuilds;

		public GetInviteGuildsRe(int ret, ICollection<GuildInviteInfo> inviteGuilds)
		{
			this.ret = ret;
			this.inviteGuilds = new List<GuildInviteInfo>();
			// The caller's entries go into a list owned by this bean, so later adds or removes on
			// the caller's collection don't show here. A null collection gives an empty list.
			if (inviteGuilds != null) this.inviteGuilds.AddRange(inviteGuilds);
		}
		public GetInviteGuildsRe()
		{
			inviteGuilds = new List<GuildInviteInfo>();
		}
		public void reset()
		{
			ret = 0;
			inviteGuilds.Clear();
		}
		public void assign(ref GetInviteGuildsRe b)
		{
			ret = b.ret;
			inviteGuilds.Clear();
			if (b.inviteGuilds != null) inviteGuilds.AddRange(b.inviteGuilds);
		}
		public int Type()
		{
			return BEAN_TYPE;
		}
		public int reType() { return 0; }
		public int initSize() { return 64; }
		public int getPIndex() { return pIndex; }
		public void setPIndex(int pIndex) { this.pIndex = pIndex; }
		public int maxSize() { return 1024; }
		public void init()
		{
			inviteGuilds = new List<GuildInviteInfo>();
		}
		public static GetInviteGuildsRe create()
		{
			GetInviteGuildsRe b = new GetInviteGuildsRe();
			return b;
		}

		public OctetsStream marshal(OctetsStream _os_)
		{
			if (ret != 0)
			{
				_os_.marshal1(4).marshal(ret);
			}
			if (inviteGuilds != null && inviteGuilds.Count > 0)
			{
				// 2818 is 0x0B02. The 0x0B part is field 2 with wire type 3, a container. The 0x02
				// part is the element type, which unmarshal reads as the second tag byte.
				_os_.marshal2(2818).marshalUInt(inviteGuilds.Count);
				for (int i = 0; i < inviteGuilds.Count; ++i)
				{
					_os_.marshal(inviteGuilds[i]);
				}
			}
			if (pIndex != 0) { _os_.marshal1(248).marshal(pIndex); }
			return _os_.marshal1(0);
		}

		public OctetsStream unmarshal(OctetsStream _os_)
		{
			init();
			for (;;)
			{
				int _k_ = _os_.unmarshalUInt1();
				int _t_ = _k_ & 3;
				switch (_k_ >> 2)
				{
					case 0:
						return _os_;
					case 1: { ret = _os_.unmarshalInt(_t_); break; }
					case 2:
						{
							inviteGuilds.Clear();
							if (_t_ != 3)
							{
								_os_.unmarshalSkipVar(_t_);
								break;
							}
							_t_ = _os_.unmarshalUInt1();
							if ((_t_ >> 3) != 0)
							{
								_os_.unmarshalSkipVarSub(_t_);
								break;
							}
							_t_ &= 0x07;
							int _n_ = _os_.unmarshalUInt();
							// The count comes from the stream, so preallocation is capped at
							// 65536. A count of 100000 reserves 65536 slots, and the list grows as
							// the remaining elements are added.
							inviteGuilds.Capacity = _n_ < 1<<16 ? _n_ : 1<<16;
							for (; _n_ > 0; --_n_)
							{
								inviteGuilds.Add(_os_.unmarshalBeanKV(GuildInviteInfo.create(), _t_));
							}
							break;
						}
					case 62: { pIndex = _os_.unmarshalInt(_t_); break; }
					default:
						{ _os_.unmarshalSkipVar(_t_); break; }
				}
			}
		}
	}
}
