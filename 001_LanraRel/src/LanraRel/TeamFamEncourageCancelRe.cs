/*
 * Carries one ret value as bean type 991, written as field 1 and pIndex as field 62 when nonzero,
 * then a 0 byte; unmarshal reads tags until that byte.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TeamFamEncourageCancelRe : IBean
{
	public const int BEAN_TYPE = 991;

	public int pIndex;
	public int ret;

	public TeamFamEncourageCancelRe(int ret)
	{
		this.ret = ret;
	}

	public TeamFamEncourageCancelRe() {}

	/// <summary>
	/// Resets ret only; pIndex keeps its value.
	/// </summary>
	public void reset()
	{
		ret = 0;
	}

	public void assign(ref TeamFamEncourageCancelRe b)
	{
		ret = b.ret;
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

	public static TeamFamEncourageCancelRe create()
	{
		TeamFamEncourageCancelRe v__ = new TeamFamEncourageCancelRe();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		// With ret 5 and pIndex 0, the output is tag 4, the encoded 5, then 0.
		if (ret != 0) os__.marshal1(4).marshal(ret);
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
				ret = os__.unmarshalInt(type__);
				break;
			// pIndex
			case 62:
				pIndex = os__.unmarshalInt(type__);
				break;
			// Unknown ids are skipped using the tag's type bits, so extra fields from a sender do
			// not stop the read.
			default:
				os__.unmarshalSkipVar(type__);
				break;
			}
		}
	}
}
}
}
