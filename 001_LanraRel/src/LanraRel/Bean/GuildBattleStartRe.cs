/*
 * A reply bean carrying a result code, the defending guild's server id, guild id and name, and the
 * attack start time. These are encoded as tagged fields 1 to 5 plus pIndex at field 62, followed
 * by a closing zero byte. Zero numbers and an empty name are left out.
 */
using System;

namespace LanraRel.Bean { 
public class GuildBattleStartRe:IBean
{
	public const int BEAN_TYPE = 2119;
	public int pIndex;
	public int ret;
	public int defendGsId;
	public long defendGuildId;
	/// <summary>
	/// 开始发动攻击时间
	/// </summary>
	public long startTime;
	public string defendGuildName;
	/// <summary>
	/// A null defendGuildName becomes an empty string; the constructors, reset, init and assign all
	/// keep it non-null because marshal reads its Length directly.
	/// </summary>
	public GuildBattleStartRe(int ret,int defendGsId,long defendGuildId,long startTime,string defendGuildName)
	{
		this.ret = ret;
		this.defendGsId = defendGsId;
		this.defendGuildId = defendGuildId;
		this.startTime = startTime;
		this.defendGuildName = defendGuildName == null ? System.String.Empty : defendGuildName;
	}
	public GuildBattleStartRe()
	{
		defendGuildName=System.String.Empty;
	}
	public void reset()
	{
		ret=0;
		defendGsId=0;
		defendGuildId=0L;
		startTime=0L;
		defendGuildName=System.String.Empty;
	}
	public void assign(ref GuildBattleStartRe b)
	{
		ret=b.ret;
		defendGsId=b.defendGsId;
		defendGuildId=b.defendGuildId;
		startTime=b.startTime;
		defendGuildName=b.defendGuildName == null ? System.String.Empty : b.defendGuildName;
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
		defendGuildName=System.String.Empty;
	}
	public static GuildBattleStartRe create()
	{
		GuildBattleStartRe r=new GuildBattleStartRe();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	if(ret != 0)
	{
	s.marshal1(4).marshal(ret);
	}
	if(defendGsId != 0)
	{
	s.marshal1(8).marshal(defendGsId);
	}
	if(defendGuildId != 0L)
	{
	s.marshal1(12).marshal(defendGuildId);
	}
	if(startTime != 0L)
	{
	s.marshal1(16).marshal(startTime);
	}
	if(defendGuildName.Length>0)
	{
	// Tag 21 is field 5 (5 << 2 = 20) plus kind 1, the string kind; unmarshal reads it in case 5.
	s.marshal1(21).marshal(defendGuildName);
	}
	if(pIndex != 0) 
	{
		s.marshal1(248).marshal(pIndex);
	}
	return s.marshal1(0);
}
public OctetsStream unmarshal(OctetsStream s)
{
	// init sets defendGuildName to empty, so a reply without field 5 reads back an empty name.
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
			defendGsId=s.unmarshalInt(__taghead & 3);
			break;
		case 3:
			defendGuildId=s.unmarshalLong(__taghead & 3);
			break;
		case 4:
			startTime=s.unmarshalLong(__taghead & 3);
			break;
		case 5:
			defendGuildName=s.unmarshalString(__taghead & 3);
			break;
		case 62:
			pIndex=s.unmarshalInt(__taghead & 3);
			break;
		// Unknown fields are skipped by kind so the read continues to the closing zero.
		default:
			s.unmarshalSkipVar(__taghead & 3);
			break;
		}
	}
}

}
}
