/*
 * Bean type 229 with no payload of its own: only pIndex is written, as field 62 when nonzero,
 * before the 0 terminator.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TaskPointGetAward : IBean
{
	public const int BEAN_TYPE = 229;

	public int pIndex;

	public TaskPointGetAward()
	{
	}

	/// <summary>
	/// There are no payload fields, so reset and assign have nothing to do, and pIndex is not
	/// touched.
	/// </summary>
	public void reset()
	{
	}

	public void assign(ref TaskPointGetAward b)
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

	public static TaskPointGetAward create()
	{
		TaskPointGetAward v__ = new TaskPointGetAward();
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
			switch (tag__ >> 2)
			{
			case 0:
				return os__;
			// pIndex
			case 62:
				// Here the type bits are taken inline from the tag instead of from a local.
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
