/*
 * Answers with a result code ret under tag 1 and a hero rid as a long under tag 2, plus pIndex
 * under tag 62, each left out when zero and followed by a zero terminator.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionRemoveTeamMemberRe : IBean
{
	public const int BEAN_TYPE = 504;
	public int pIndex; // index of protocol queue
	
	public int ret; /* 返回:0成功 */
	public long rid; /* 退出英雄的ID，ret成功时返回 */
	
	public ExpeditionRemoveTeamMemberRe(int ret, long rid)
	{
		this.ret = ret;
		this.rid = rid;
	}
	
	public ExpeditionRemoveTeamMemberRe()
	{
	}
	
	
	public void reset()
	{
		ret = 0;
		rid = 0L;
		
	}
	
	/// <summary>
	/// Copies ret and rid only; pIndex is not copied.
	/// </summary>
	public void assign(ref ExpeditionRemoveTeamMemberRe b)
	{
		ret = b.ret;
		rid = b.rid;
		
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
		return 1024;
	}
	public void init()
	{
	}
	
	public static ExpeditionRemoveTeamMemberRe create()
	{
		ExpeditionRemoveTeamMemberRe obj = new ExpeditionRemoveTeamMemberRe();
		return obj;
	}
	
	public OctetsStream marshal(OctetsStream os)
	{
		if (ret != 0)
		{
			os.marshal1(4).marshal(ret);
		}
		if (rid != 0L)
		{
			os.marshal1(8).marshal(rid);
		}
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	/// <summary>
	/// A ret of 0 is never written, so reading a stream without tag 1 leaves ret at its current
	/// value, which is 0 on a fresh instance from create.
	/// </summary>
	public OctetsStream unmarshal(OctetsStream os)
	{
		init();
		while (true) {
			int header = os.unmarshalUInt1();
			int wt = header & 3;
			switch (header >> 2)
			{
			case 0:
				return os;
			case 1:
				ret = os.unmarshalInt(wt);
				break;
			case 2:
				rid = os.unmarshalLong(wt);
				break;
			case 62:
				pIndex = os.unmarshalInt(wt);
				break;
			default:
				os.unmarshalSkipVar(wt);
				break;
			}
		}
	}
}
}
