/*
 * Carries a pos and a param1 value as bean type 50, encoded as tagged OctetsStream fields 1 and 2
 * with pIndex as field 62; marshal and unmarshal must agree on these ids.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class TakeOffRoleEquip : IBean
{
	public const int BEAN_TYPE = 50;

	public int pIndex;
	public int pos;
	public int param1;

	public TakeOffRoleEquip(int pos, int param1)
	{
		this.pos = pos;
		this.param1 = param1;
	}

	public TakeOffRoleEquip() {}

	/// <summary>
	/// Clears pos and param1 only; pIndex keeps its value, and assign likewise leaves pIndex alone.
	/// </summary>
	public void reset()
	{
		pos = 0;
		param1 = 0;
	}

	public void assign(ref TakeOffRoleEquip b)
	{
		pos = b.pos;
		param1 = b.param1;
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

	public static TakeOffRoleEquip create()
	{
		TakeOffRoleEquip v__ = new TakeOffRoleEquip();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		if (pos != 0) os__.marshal1(4).marshal(pos);
		if (param1 != 0) os__.marshal1(8).marshal(param1);
		// Tag 248 is 62 shifted left by two with type 0, matching case 62 in unmarshal.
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
			case 2:
				param1 = os__.unmarshalInt(type__);
				break;
			// pIndex
			case 62:
				pIndex = os__.unmarshalInt(type__);
				break;
			default:
				// An unknown field id is skipped by its type bits instead of failing the read.
				os__.unmarshalSkipVar(type__);
				break;
			}
		}
	}
}
}
}
