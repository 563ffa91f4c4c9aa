/*
 * Bean type 227 carrying no fields besides pIndex; marshal writes pIndex under tag 248 when it is
 * nonzero, then the 0 terminator.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TaskPointGetInfo : IBean
{
	public const int BEAN_TYPE = 227;

	public int pIndex;

	public TaskPointGetInfo()
	{
	}

	public void reset()
	{
	}

	/// <summary>
	/// Nothing to copy; pIndex is not part of assign.
	/// </summary>
	public void assign(ref TaskPointGetInfo b)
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

	public static TaskPointGetInfo create()
	{
		TaskPointGetInfo v__ = new TaskPointGetInfo();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		// With pIndex 0 the whole bean is the single 0 byte.
		if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
		return os__.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os__)
	{
		init();
		while (true)
		{
			int tag__ = os__.unmarshalUInt1();
			// The loop stops only at id 0; any other id, known or not, consumes its value and the
			// loop continues.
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
