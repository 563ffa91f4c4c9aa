/*
 * Carries the reply to a challenger refresh: a result code, the challenger guilds as
 * GuildBattleShowInfo beans and a refresh cooldown, encoded as tagged fields ended by a zero byte.
 * marshal leaves out zero values and an empty list. unmarshal starts from a fresh list through
 * init, then reads each challenger through GuildBattleShowInfo's own unmarshal.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean { 
/// <summary>
/// 刷新公会战挑战者名单	
/// </summary>
public class GuildBattleRefreshChallengersRe:IBean
{
	public const int BEAN_TYPE = 2106;
	public int pIndex;
	/// <summary>
	/// 返回值：0成功，1公会未达到一星且镇守据点被打下，2已在公会战中
	/// </summary>
	public int ret;
	/// <summary>
	/// 挑战公会
	/// </summary>
	public List<GuildBattleShowInfo> challengers;
	/// <summary>
	/// 刷新CD
	/// </summary>
	public int refreshCD;
	/// <summary>
	/// Copies the passed challengers into a new list; null gives an empty list, so marshal and
	/// reset can use it directly.
	/// </summary>
	public GuildBattleRefreshChallengersRe(int ret,System.Collections.Generic.ICollection<GuildBattleShowInfo>challengers,int refreshCD)
	{
		this.ret = ret;
		this.challengers = new List<GuildBattleShowInfo>();
		if(challengers != null) 
		{
			this.challengers.AddRange(challengers);
		}
		this.refreshCD = refreshCD;
	}
	public GuildBattleRefreshChallengersRe()
	{
		challengers=new List<GuildBattleShowInfo>();
	}
	public void reset()
	{
		ret=0;
		challengers.Clear();
		refreshCD=0;
	}
	/// <summary>
	/// Clears and refills this object's own list from b's rather than sharing it; pIndex is not
	/// copied.
	/// </summary>
	public void assign(ref GuildBattleRefreshChallengersRe b)
	{
		ret=b.ret;
		challengers.Clear();
		if(b.challengers != null) 
		{
			challengers.AddRange(b.challengers);
		}
		refreshCD=b.refreshCD;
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
		challengers=new List<GuildBattleShowInfo>();
	}
	public static GuildBattleRefreshChallengersRe create()
	{
		GuildBattleRefreshChallengersRe r=new GuildBattleRefreshChallengersRe();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	if(ret != 0)
	{
	s.marshal1(4).marshal(ret);
	}
	if(challengers != null && challengers.Count>0)
	{
	// 2818 is 0x0B02: head byte 0x0B is field 2 with list bits 3, and element kind 2 is what
	// unmarshal passes to unmarshalBeanKV for each challenger.
	s.marshal2(2818).marshalUInt(challengers.Count);
		for(int ___i = 0;___i < challengers.Count;++___i)
		{
		s.marshal(challengers[___i]);
		}
	}
	if(refreshCD != 0)
	{
	s.marshal1(12).marshal(refreshCD);
	}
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
		case 1:
			ret=s.unmarshalInt(__taghead & 3);
			break;
		case 2:
			{
				challengers.Clear();
				if((__taghead & 3) != 3)
				{
					s.unmarshalSkipVar(__taghead & 3);
					break;
				}
				__taghead = s.unmarshalUInt1();
				if((__taghead >> 3) == 0)
				{
					__taghead &= 7;
					int ___n = s.unmarshalUInt();
					// The count from the stream is capped at 65536 for preallocation only; all n
					// entries are still read, each into a new GuildBattleShowInfo.
					challengers.Capacity = ___n < 65536 ? ___n : 65536;
					for( ; ___n > 0; --___n)
						challengers.Add(s.unmarshalBeanKV(GuildBattleShowInfo.create(),__taghead));
				}
				else
					s.unmarshalSkipVarSub(__taghead);
				break;
			}
		case 3:
			refreshCD=s.unmarshalInt(__taghead & 3);
			break;
		case 62:
			pIndex=s.unmarshalInt(__taghead & 3);
			break;
		default:
			s.unmarshalSkipVar(__taghead & 3);
			break;
		}
	}
}

}
}
