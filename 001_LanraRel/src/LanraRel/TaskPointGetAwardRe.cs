/*
 * Carries a ret value and an itemNum as bean type 228, written as tagged fields 1 and 3 plus
 * pIndex as field 62, each only when nonzero.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TaskPointGetAwardRe : IBean
{
	public const int BEAN_TYPE = 228;

	public int pIndex;
	public int ret;
	public int itemNum;

	public TaskPointGetAwardRe(int ret, int itemNum)
	{
		this.ret = ret;
		this.itemNum = itemNum;
	}

	public TaskPointGetAwardRe() {}

	public void reset()
	{
		ret = 0;
		itemNum = 0;
	}

	public void assign(ref TaskPointGetAwardRe b)
	{
		ret = b.ret;
		itemNum = b.itemNum;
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

	public static TaskPointGetAwardRe create()
	{
		TaskPointGetAwardRe v__ = new TaskPointGetAwardRe();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		if (ret != 0) os__.marshal1(4).marshal(ret);
		// Tag 12 is field 3 with type 0; field 2 is not written here.
		if (itemNum != 0) os__.marshal1(12).marshal(itemNum);
		if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
		return os__.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os__)
	{
		// Because init is empty and zeros are never on the wire, reading into a reused object
		// keeps any old ret or itemNum that the stream omits; only reset clears them.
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
			case 3:
				itemNum = os__.unmarshalInt(type__);
				break;
			// pIndex
			case 62:
				pIndex = os__.unmarshalInt(type__);
				break;
			// Unlisted ids, including 2, are skipped.
			default:
				os__.unmarshalSkipVar(type__);
				break;
			}
		}
	}
}
}
}
