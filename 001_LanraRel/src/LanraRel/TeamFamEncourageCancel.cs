/*
 * Bean type 990 with no payload; its encoding is at most pIndex under tag 248, followed by the 0
 * terminator.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TeamFamEncourageCancel : IBean
{
	public const int BEAN_TYPE = 990;

	public int pIndex;

	public TeamFamEncourageCancel()
	{
	}

	public void reset()
	{
	}

	/// <summary>
	/// No fields to copy; pIndex is left out, as it is in reset.
	/// </summary>
	public void assign(ref TeamFamEncourageCancel b)
	{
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

	public static TeamFamEncourageCancel create()
	{
		TeamFamEncourageCancel v__ = new TeamFamEncourageCancel();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
		return os__.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os__)
	{
		init();
		while (true)
		{
			int tag__ = os__.unmarshalUInt1();
			// Tag value 0, which is field 0, ends the read; every other id is consumed, and id 62
			// is stored into pIndex.
			switch (tag__ >> 2)
			{
			case 0:
				return os__;
			// pIndex
			case 62:
				pIndex = os__.unmarshalInt(tag__ & 3);
				break;
			default:
				os__.unmarshalSkipVar(tag__ & 3);
				break;
			}
		}
	}
}
}
}
