/*
 * Carries pos and stashVersion as bean type 57, mapped to tagged fields 1 and 4 plus pIndex as
 * field 62; ids 2 and 3 appear in neither method.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TakeStashItemRe : IBean
{
	public const int BEAN_TYPE = 57;

	public int pIndex;
	public int pos;
	public int stashVersion;

	public TakeStashItemRe(int pos, int stashVersion)
	{
		this.pos = pos;
		this.stashVersion = stashVersion;
	}

	public TakeStashItemRe() {}

	/// <summary>
	/// Clears the two payload fields; pIndex is left as it is.
	/// </summary>
	public void reset()
	{
		pos = 0;
		stashVersion = 0;
	}

	public void assign(ref TakeStashItemRe b)
	{
		pos = b.pos;
		stashVersion = b.stashVersion;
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

	public static TakeStashItemRe create()
	{
		TakeStashItemRe v__ = new TakeStashItemRe();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		if (pos != 0) os__.marshal1(4).marshal(pos);
		// Tag 16 is field 4 shifted left by two with type 0, which unmarshal reads back under case
		// 4.
		if (stashVersion != 0) os__.marshal1(16).marshal(stashVersion);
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
				pos = os__.unmarshalInt(type__);
				break;
			// A stream that repeats field 4 leaves the last value read, since each case simply
			// overwrites.
			case 4:
				stashVersion = os__.unmarshalInt(type__);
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
