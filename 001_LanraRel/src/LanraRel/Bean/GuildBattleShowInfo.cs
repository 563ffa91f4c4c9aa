/*
 * Holds the summary of one guild in the guild battle: ids, name, level, fund, two logo numbers and
 * stairScore. It encodes them as tagged fields ended by a zero byte. It is nested inside
 * GuildBattleDetailInfo and listed in GuildBattleRefreshChallengersRe. Zero numbers and an empty
 * name are left out when marshalling.
 */
using System;

namespace LanraRel.Bean { 
/// <summary>
/// 展示公会战中1-10的公会或者挑战者公会
/// </summary>
public class GuildBattleShowInfo:IBean
{
	public const int BEAN_TYPE = 2101;
	public int pIndex;
	/// <summary>
	/// 公会Id
	/// </summary>
	public long guildId;
	/// <summary>
	/// 区服id
	/// </summary>
	public int gsId;
	/// <summary>
	/// 公会名
	/// </summary>
	public string name;
	/// <summary>
	/// 公会等级
	/// </summary>
	public int level;
	/// <summary>
	/// 公会当前财富
	/// </summary>
	public long fund;
	/// <summary>
	/// 公会标志1
	/// </summary>
	public int logo1;
	/// <summary>
	/// 公会标志2
	/// </summary>
	public int logo2;
	/// <summary>
	/// 攻占据点数量
	/// </summary>
	public int stairScore;
	/// <summary>
	/// A null name is stored as an empty string because marshal reads name.Length without a null
	/// check.
	/// </summary>
	public GuildBattleShowInfo(long guildId,int gsId,string name,int level,long fund,int logo1,int logo2,int stairScore)
	{
		this.guildId = guildId;
		this.gsId = gsId;
		this.name = name == null ? System.String.Empty : name;
		this.level = level;
		this.fund = fund;
		this.logo1 = logo1;
		this.logo2 = logo2;
		this.stairScore = stairScore;
	}
	public GuildBattleShowInfo()
	{
		name=System.String.Empty;
	}
	public void reset()
	{
		guildId=0L;
		gsId=0;
		name=System.String.Empty;
		level=0;
		fund=0L;
		logo1=0;
		logo2=0;
		stairScore=0;
	}
	/// <summary>
	/// Copies all eight data fields from b but not pIndex; GuildBattleDetailInfo.assign uses this
	/// to overwrite its nested instance in place.
	/// </summary>
	public void assign(ref GuildBattleShowInfo b)
	{
		guildId=b.guildId;
		gsId=b.gsId;
		name=b.name == null ? System.String.Empty : b.name;
		level=b.level;
		fund=b.fund;
		logo1=b.logo1;
		logo2=b.logo2;
		stairScore=b.stairScore;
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
		name=System.String.Empty;
	}
	public static GuildBattleShowInfo create()
	{
		GuildBattleShowInfo r=new GuildBattleShowInfo();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	// Each tag is the field number shifted left two bits plus a kind: 4 is field 1 and 8 is field
	// 2, while 13 is field 3 with kind 1 for the string.
	if(guildId != 0L)
	{
	s.marshal1(4).marshal(guildId);
	}
	if(gsId != 0)
	{
	s.marshal1(8).marshal(gsId);
	}
	if(name.Length>0)
	{
	s.marshal1(13).marshal(name);
	}
	if(level != 0)
	{
	s.marshal1(16).marshal(level);
	}
	// Tag 28 is field 7; field numbers 5 and 6 are not written here, and unmarshal has no case for
	// them.
	if(fund != 0L)
	{
	s.marshal1(28).marshal(fund);
	}
	if(logo1 != 0)
	{
	s.marshal1(32).marshal(logo1);
	}
	if(logo2 != 0)
	{
	s.marshal1(36).marshal(logo2);
	}
	if(stairScore != 0)
	{
	s.marshal1(40).marshal(stairScore);
	}
	if(pIndex != 0) 
	{
		s.marshal1(248).marshal(pIndex);
	}
	// With every field at its default, only this zero byte is written, which lets
	// GuildBattleDetailInfo drop an empty nested instance.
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
			guildId=s.unmarshalLong(__taghead & 3);
			break;
		case 2:
			gsId=s.unmarshalInt(__taghead & 3);
			break;
		case 3:
			name=s.unmarshalString(__taghead & 3);
			break;
		case 4:
			level=s.unmarshalInt(__taghead & 3);
			break;
		case 7:
			fund=s.unmarshalLong(__taghead & 3);
			break;
		case 8:
			logo1=s.unmarshalInt(__taghead & 3);
			break;
		case 9:
			logo2=s.unmarshalInt(__taghead & 3);
			break;
		case 10:
			stairScore=s.unmarshalInt(__taghead & 3);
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
