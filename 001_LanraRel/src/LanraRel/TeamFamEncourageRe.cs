/*
 * Carries a ret value and a nested GetOtherRoleAppearenceInfoRe as bean type 989; the nested bean
 * is written inside field 2 and read back in place through unmarshalBean.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TeamFamEncourageRe : IBean
{
	public const int BEAN_TYPE = 989;

	public int pIndex;
	public int ret;
	public GetOtherRoleAppearenceInfoRe otherRoleDetailInfo;

	/// <summary>
	/// Stores the passed nested object itself, so changes made through either reference are seen by
	/// both.
	/// </summary>
	public TeamFamEncourageRe(int ret, GetOtherRoleAppearenceInfoRe otherRoleDetailInfo)
	{
		this.ret = ret;
		this.otherRoleDetailInfo = otherRoleDetailInfo;
	}

	public TeamFamEncourageRe()
	{
		otherRoleDetailInfo = GetOtherRoleAppearenceInfoRe.create();	}

	public void reset()
	{
		ret = 0;
		otherRoleDetailInfo.reset();
	}

	public void assign(ref TeamFamEncourageRe b)
	{
		ret = b.ret;
		// Copies into this bean's own nested object through its assign rather than sharing b's.
		otherRoleDetailInfo.assign(ref b.otherRoleDetailInfo);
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
		otherRoleDetailInfo = GetOtherRoleAppearenceInfoRe.create();	}

	public static TeamFamEncourageRe create()
	{
		TeamFamEncourageRe v__ = new TeamFamEncourageRe();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		if (ret != 0) os__.marshal1(4).marshal(ret);
		int begin__ = os__.size();
		// Tag 10 is field 2 with type 2, and the nested bean is marshalled right after it.
		otherRoleDetailInfo.marshal(os__.marshal1(10));
		// Growth under 3 bytes means the tag plus at most one byte, such as the lone 0 terminator
		// written by a bean whose fields are all zero, so the whole field is cut off.
		if (os__.size() - begin__ < 3) os__.resize(begin__);
		if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
		return os__.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os__)
	{
		// init swaps in a fresh nested bean, so unmarshalBean fills a new object, and a missing
		// field 2 leaves it at its defaults.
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
			case 2:
				os__.unmarshalBean(otherRoleDetailInfo, type__);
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
