/*
 * Carries a single int, friendVersion, as field 5 (tag 5<<2 = 20), plus pIndex as field 62. Each
 * is written only when it is non-zero, and a zero byte ends the bean. unmarshal reads tags until
 * that zero and skips any other id.
 */
namespace LanraRel.Bean
{
using System;

public class GetFriends : IBean
{
	public const int BEAN_TYPE = 231;

	public int pIndex;
	public int friendVersion;

	public GetFriends(int friendVersion)
	{
		this.friendVersion=friendVersion;

	}

	public GetFriends()
	{
	}

	public void reset()
	{
		friendVersion=0;

	}

	public void assign(ref GetFriends b)
	{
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
	}

	public static GetFriends create()
	{
		GetFriends instance = new GetFriends();
		return instance;
	}

	public OctetsStream marshal(OctetsStream s)
	{

		if (friendVersion!=0)
		{
			// Field id 5 is the same id that GetFriendsRe uses for its friendVersion.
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
