/*
 * Names one hero by roleRid, carried as a long under tag 1 (header 4), plus pIndex under tag 62;
 * zero values are not written, and a zero byte ends the record.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionRemoveTeamMember : IBean
{
	public const int BEAN_TYPE = 503;
	public int pIndex; // index of protocol queue
	
	public long roleRid; /* 下阵英雄ID */
	
	public ExpeditionRemoveTeamMember(long roleRid)
	{
		this.roleRid = roleRid;
	}
	
	public ExpeditionRemoveTeamMember()
	{
	}
	
	
	public void reset()
	{
		roleRid = 0L;
		
	}
	
	public void assign(ref ExpeditionRemoveTeamMember b)
	{
		roleRid = b.roleRid;
		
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
	
	public static ExpeditionRemoveTeamMember create()
	{
		ExpeditionRemoveTeamMember obj = new ExpeditionRemoveTeamMember();
		return obj;
	}
	
	public OctetsStream marshal(OctetsStream os)
	{
		if (roleRid != 0L)
		{
			os.marshal1(4).marshal(roleRid);
		}
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	/// <summary>
	/// roleRid is read with unmarshalLong, matching the long written by marshal; since init is
	/// empty, a reused instance keeps its old roleRid if the stream has no tag 1.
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
				roleRid = os.unmarshalLong(wt);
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
