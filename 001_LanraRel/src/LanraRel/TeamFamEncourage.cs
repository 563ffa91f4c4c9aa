/*
 * Carries one long rid as bean type 988, written as field 1 and pIndex as field 62 when each is
 * nonzero, then read back until the 0 terminator.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TeamFamEncourage : IBean
{
	public const int BEAN_TYPE = 988;

	public int pIndex;
	public long rid;

	public TeamFamEncourage(long rid)
	{
		this.rid = rid;
	}

	public TeamFamEncourage() {}

	public void reset()
	{
		// Only rid is cleared; pIndex is kept.
		rid = 0L;
	}

	public void assign(ref TeamFamEncourage b)
	{
		rid = b.rid;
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
		return 256;
	}

	public void init()
	{
	}

	public static TeamFamEncourage create()
	{
		TeamFamEncourage v__ = new TeamFamEncourage();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		// rid is compared with 0L and passed to the long overload of marshal because it is a long.
		if (rid != 0L) os__.marshal1(4).marshal(rid);
		if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
		return os__.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os__)
	{
		init();
		while (true)
		{
			int tag__ = os__.unmarshalUInt1();
			int type__ = tag__ & 3;
			switch (tag__ >> 2)
			{
			case 0:
				return os__;
			case 1:
				// unmarshalLong keeps values beyond the int range.
				rid = os__.unmarshalLong(type__);
				break;
			// pIndex
			case 62:
				pIndex = os__.unmarshalInt(type__);
				break;
			default:
				os__.unmarshalSkipVar(type__);
				break;
			}
		}
	}
}
}
}
