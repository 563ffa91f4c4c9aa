/*
 * Holds a status and a ret value as bean type 1268 and writes them to, or reads them from, an
 * OctetsStream as tagged fields. Each tag byte is the field id shifted left by two plus a two-bit
 * value type, and a 0 byte ends the bean.
 */
using System;
using Unique;

namespace LanraRel
{
namespace Bean
{
public class SyncWorldBossState : IBean
{
	public const int BEAN_TYPE = 1268;

	public int pIndex;
	public int status;
	public int ret;

	public SyncWorldBossState(int status, int ret)
	{
		this.status = status;
		this.ret = ret;
	}

	public SyncWorldBossState() {}

	public void reset()
	{
		status = 0;
		ret = 0;
	}

	public void assign(ref SyncWorldBossState b)
	{
		status = b.status;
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
		return 65536;
	}

	public void init()
	{
	}

	public static SyncWorldBossState create()
	{
		SyncWorldBossState v__ = new SyncWorldBossState();
		return v__;
	}

	public OctetsStream marshal(OctetsStream os__)
	{
		// Zero fields are not written; status 3 alone gives tag 4 (field 1, type 0), the encoded
		// 3, then the terminator.
		if (status != 0) os__.marshal1(4).marshal(status);
		if (ret != 0) os__.marshal1(8).marshal(ret);
		if (pIndex != 0) os__.marshal1(248).marshal(pIndex);
		return os__.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os__)
	{
		// init is empty, so a field absent from the stream keeps the value the object already
		// held.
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
				status = os__.unmarshalInt(type__);
				break;
			case 2:
				ret = os__.unmarshalInt(type__);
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
