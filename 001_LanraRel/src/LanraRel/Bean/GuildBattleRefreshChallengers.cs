/*
 * A request bean with no payload besides pIndex: marshal writes pIndex as field 62 only when
 * non-zero, then the closing zero byte, and unmarshal skips every other field until it reads that
 * zero.
 */
using System;

namespace LanraRel.Bean { 
/// <summary>
/// 刷新挑战者名单	
/// </summary>
public class GuildBattleRefreshChallengers:IBean
{
	public const int BEAN_TYPE = 2105;
	public int pIndex;
	public GuildBattleRefreshChallengers()
	{
	}
	public void reset()
	{
	}
	public void assign(ref GuildBattleRefreshChallengers b)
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
		return 1024;
	}
	public void init()
	{
	}
	public static GuildBattleRefreshChallengers create()
	{
		GuildBattleRefreshChallengers r=new GuildBattleRefreshChallengers();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	// An empty request with pIndex 0 marshals to the single zero byte.
	if(pIndex != 0) 
	{
		s.marshal1(248).marshal(pIndex);
	}
	return s.marshal1(0);
}
public OctetsStream unmarshal(OctetsStream s)
{
	init();
	for(int __taghead;;)
	{
		switch((__taghead=s.unmarshalUInt1()) >> 2)
		{
		case 0:
			return s;
		case 62:
			pIndex=s.unmarshalInt(__taghead & 3);
			break;
		// Any field other than 62 is skipped by its kind bits.
		default:
			s.unmarshalSkipVar(__taghead & 3);
			break;
		}
	}
}

}
}
