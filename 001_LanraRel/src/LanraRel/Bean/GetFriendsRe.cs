/*
 * Carries two lists of BasicFriendInfo and an int friendVersion through an OctetsStream. Each
 * non-empty list is written as a two-byte tag, a count and its elements, and each element is
 * marshalled as a bean. On decoding, every element goes into a new instance from
 * BasicFriendInfo.create(). The constructors and init keep both lists non-null, and a zero byte
 * ends the bean.
 */
namespace LanraRel.Bean
{
using System;
using System.Collections.Generic;

public class GetFriendsRe : IBean
{
	public const int BEAN_TYPE = 232;

	public int pIndex;
	public List<BasicFriendInfo> friendInfos;
	public List<BasicFriendInfo> followMes;
	public int friendVersion;

	/// <summary>
	/// Both collections are copied into new lists; a null argument gives an empty list.
	/// </summary>
	public GetFriendsRe(ICollection<BasicFriendInfo> friendInfos, ICollection<BasicFriendInfo> followMes, int friendVersion)
	{
		this.friendInfos=new List<BasicFriendInfo>();
		if (friendInfos!=null)
		{
			this.friendInfos.AddRange(friendInfos);
		}
		this.followMes=new List<BasicFriendInfo>();
		if (followMes!=null)
		{
			this.followMes.AddRange(followMes);
		}
		this.friendVersion=friendVersion;

	}

	public GetFriendsRe()
	{
		friendInfos=new List<BasicFriendInfo>();
		followMes=new List<BasicFriendInfo>();
	}

	public void reset()
	{
		friendInfos.Clear();
		followMes.Clear();
		friendVersion=0;

	}

	/// <summary>
	/// Clears this object's lists and adds b's elements, keeping its own list instances; pIndex is
	/// not copied.
	/// </summary>
	public void assign(ref GetFriendsRe b)
	{
		friendInfos.Clear();
		if (b.friendInfos!=null)
		{
			friendInfos.AddRange(b.friendInfos);
		}
		followMes.Clear();
		if (b.followMes!=null)
		{
			followMes.AddRange(b.followMes);
		}
		friendVersion=b.friendVersion;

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
		return 1024;
	}

	public void init()
	{
		friendInfos=new List<BasicFriendInfo>();
		followMes=new List<BasicFriendInfo>();;
	}

	public static GetFriendsRe create()
	{
		GetFriendsRe instance = new GetFriendsRe();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

		if (friendInfos!=null&&friendInfos.Count>0)
		{
			// The low byte 2 marks bean elements, where int lists use 0: (1<<2)+3 = 7, 7<<8 =
			// 1792, and 1792+2 = 1794.
			s.marshal2((((1<<2)+3)<<8)+2);
			s.marshalUInt(friendInfos.Count);
			for (int i=0; i<friendInfos.Count; ++i)
			{
				// The elements follow the count one after another, each marshalled as a bean.
				s.marshal(friendInfos[i]);
			}

		}

		if (followMes!=null&&followMes.Count>0)
		{
			s.marshal2((((2<<2)+3)<<8)+2);
			s.marshalUInt(followMes.Count);
			for (int i=0; i<followMes.Count; ++i)
			{
				s.marshal(followMes[i]);
			}

		}

		if (friendVersion!=0)
		{
			s.marshal1((5<<2)+0);
			s.marshal(friendVersion);

		}

		if (pIndex!=0)
		{
			s.marshal1((62<<2)+0);
			s.marshal(pIndex);

		}

		return s.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream s)
	{
		// Gives both lists fresh instances so that decoded friends never append to older data.
		init();
		while(true)
		{
			int _t0 = s.unmarshalUInt1();
			int _type = _t0&3;
			switch (_t0>>2)
			{
				default:
					s.unmarshalSkipVar(_type);
					break;
				case 0:
					return s;
				case 1:
				{
					friendInfos.Clear();
					if (_type!=3)
					{
						s.unmarshalSkipVar(_type);
						break;
					}
					_type=s.unmarshalUInt1();
					if (_type>>3!=0)
					{
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type&=7;
					int _s0=s.unmarshalUInt();
					// Only the preallocation is capped at 65536; the loop still reads every
					// counted element.
					friendInfos.Capacity=_s0<65536?_s0:65536;
					for (; _s0>0;--_s0)
					{
						// A fresh BasicFriendInfo is passed to unmarshalBeanKV along with the
						// element sub-type, and the list keeps what the call returns.
						friendInfos.Add(s.unmarshalBeanKV(BasicFriendInfo.create(), _type));
					}
					break;
				}
				case 2:
				{
					followMes.Clear();
					if (_type!=3)
					{
						s.unmarshalSkipVar(_type);
						break;
					}
					_type=s.unmarshalUInt1();
					if (_type>>3!=0)
					{
						s.unmarshalSkipVarSub(_type);
						break;
					}
					_type&=7;
					int _s1=s.unmarshalUInt();
					followMes.Capacity=_s1<65536?_s1:65536;
					for (; _s1>0;--_s1)
					{
						// Decoded in the same way as the elements of field 1.
						followMes.Add(s.unmarshalBeanKV(BasicFriendInfo.create(), _type));
					}
					break;
				}
				// friendVersion uses field id 5 in this bean as well.
				case 5:
					friendVersion=s.unmarshalInt(_type);
					break;
				case 62:
					pIndex=s.unmarshalInt(_type);
					break;
			}
		}

	}
}

}
