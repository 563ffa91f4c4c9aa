/*
 * Carries an isGet value as bean type 226, sent as field 1 with pIndex as field 62, both omitted
 * when zero and read back until the 0 terminator.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TaskPointGetInfoRe : IBean
{
	public const int BEAN_TYPE = 226;

	public int pIndex;
	public int isGet;

	public TaskPointGetInfoRe(int isGet)
	{
		this.isGet = isGet;
	}

	public TaskPointGetInfoRe() {}

	/// <summary>
	/// Clears isGet only; pIndex keeps its value.
	/// </summary>
	public void reset()
	{
		isGet = 0;
	}

	public void assign(ref TaskPointGetInfoRe b)
	{
		isGet = b.isGet;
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

	public static TaskPointGetInfoRe create()
	{
		TaskPointGetInfoRe v__ = new TaskPointGetInfoRe();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		// An isGet of 0 is not written at all, so on the reading side isGet keeps whatever value
		// the object already held.
		if (isGet != 0) os__.marshal1(4).marshal(isGet);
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
				// type__ is passed on so that unmarshalInt decodes the value in the form the
				// sender tagged.
				isGet = os__.unmarshalInt(type__);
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
