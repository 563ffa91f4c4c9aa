/*
 * Holds the detail view of one guild battle and converts it to and from an OctetsStream as tagged
 * fields followed by a closing zero byte. The constructors, init, reset and assign all keep every
 * list, guildInfo and winCellarRname non-null, so marshal can read them directly. marshal writes
 * only values that differ from zero, false or empty. It writes the nested guildInfo and each
 * defender entry through their own marshal. unmarshal first builds fresh lists through init, then
 * reads tags until it meets the zero byte.
 */
using System;
using System.Collections.Generic;

namespace LanraRel.Bean { 
/// <summary>
/// 公会战查看守卫公会和挑战者的公会的详细信息
/// </summary>
public class GuildBattleDetailInfo:IBean
{
	/// <summary>
	/// Type() returns this identifier; each bean in this group has its own value.
	/// </summary>
	public const int BEAN_TYPE = 2109;
	/// <summary>
	/// Written as field 62 (tag 248 = 62 &lt;&lt; 2) only when non-zero; reset, init and assign
	/// leave it untouched.
	/// </summary>
	public int pIndex;
	/// <summary>
	/// 公会信息
	/// </summary>
	public GuildBattleShowInfo guildInfo;
	/// <summary>
	/// 据点被攻破的id列表
	/// </summary>
	public List<long> winRids;
	/// <summary>
	/// 开始战斗时间(开始时间配置控制)
	/// </summary>
	public long battleStartTime;
	/// <summary>
	/// 战斗状态
	/// </summary>
	public int battleStatus;
	/// <summary>
	/// 自己是否已攻击过
	/// </summary>
	public bool isFight;
	/// <summary>
	/// 镇守据点角色列表
	/// </summary>
	public List<GetOtherRoleAppearenceInfoRe> defendRoles;
	/// <summary>
	/// 已劫财富
	/// </summary>
	public long robFund;
	/// <summary>
	/// 名将列表
	/// </summary>
	public List<string> winRnames;
	/// <summary>
	/// 公会增益加成百分比
	/// </summary>
	public int buff;
	/// <summary>
	/// 公会攻占等级
	/// </summary>
	public int attackLevel;
	/// <summary>
	/// 战斗开始时间列表
	/// </summary>
	public List<long> fightStartTime;
	/// <summary>
	/// 战斗结束时间
	/// </summary>
	public long battleEndTime;
	/// <summary>
	/// 名将领地据点被攻占的名将名字
	/// </summary>
	public string winCellarRname;
	/// <summary>
	/// 名将领地镇守据点角色列表
	/// </summary>
	public List<GetOtherRoleAppearenceInfoRe> defendCellarRoles;
	/// <summary>
	/// 名将领地已劫财富
	/// </summary>
	public long cellarFund;
	/// <summary>
	/// Copies each passed collection into a new list owned by this object, so later changes to the
	/// caller's collection do not show here; a null collection gives an empty list and a null
	/// winCellarRname gives an empty string.
	/// </summary>
	public GuildBattleDetailInfo(GuildBattleShowInfo guildInfo,System.Collections.Generic.ICollection<long>winRids,long battleStartTime,int battleStatus,bool isFight,System.Collections.Generic.ICollection<GetOtherRoleAppearenceInfoRe>defendRoles,long robFund,System.Collections.Generic.ICollection<string>winRnames,int buff,int attackLevel,System.Collections.Generic.ICollection<long>fightStartTime,long battleEndTime,string winCellarRname,System.Collections.Generic.ICollection<GetOtherRoleAppearenceInfoRe>defendCellarRoles,long cellarFund)
	{
		// The guildInfo argument is stored; a null argument is replaced by a fresh default
		// GuildBattleShowInfo.
		this.guildInfo = guildInfo == null ? GuildBattleShowInfo.create() : guildInfo;
		this.winRids = new List<long>();
		if(winRids != null) 
		{
			this.winRids.AddRange(winRids);
		}
		this.battleStartTime = battleStartTime;
		this.battleStatus = battleStatus;
		this.isFight = isFight;
		this.defendRoles = new List<GetOtherRoleAppearenceInfoRe>();
		if(defendRoles != null) 
		{
			this.defendRoles.AddRange(defendRoles);
		}
		this.robFund = robFund;
		this.winRnames = new List<string>();
		if(winRnames != null) 
		{
			this.winRnames.AddRange(winRnames);
		}
		this.buff = buff;
		this.attackLevel = attackLevel;
		this.fightStartTime = new List<long>();
		if(fightStartTime != null) 
		{
			this.fightStartTime.AddRange(fightStartTime);
		}
		this.battleEndTime = battleEndTime;
		this.winCellarRname = winCellarRname == null ? System.String.Empty : winCellarRname;
		this.defendCellarRoles = new List<GetOtherRoleAppearenceInfoRe>();
		if(defendCellarRoles != null) 
		{
			this.defendCellarRoles.AddRange(defendCellarRoles);
		}
		this.cellarFund = cellarFund;
	}
	/// <summary>
	/// Starts with a default guildInfo, empty lists and an empty string so marshal can read them at
	/// once; numeric fields stay zero.
	/// </summary>
	public GuildBattleDetailInfo()
	{
		guildInfo=GuildBattleShowInfo.create();
		winRids=new List<long>();
		defendRoles=new List<GetOtherRoleAppearenceInfoRe>();
		winRnames=new List<string>();
		fightStartTime=new List<long>();
		winCellarRname=System.String.Empty;
		defendCellarRoles=new List<GetOtherRoleAppearenceInfoRe>();
	}
	/// <summary>
	/// Clears the existing lists in place and resets guildInfo through its own reset, so list
	/// instances handed out earlier are emptied too, unlike init, which swaps in new lists.
	/// </summary>
	public void reset()
	{
		guildInfo.reset();
		winRids.Clear();
		battleStartTime=0L;
		battleStatus=0;
		isFight=false;
		defendRoles.Clear();
		robFund=0L;
		winRnames.Clear();
		buff=0;
		attackLevel=0;
		fightStartTime.Clear();
		battleEndTime=0L;
		winCellarRname=System.String.Empty;
		defendCellarRoles.Clear();
		cellarFund=0L;
	}
	/// <summary>
	/// Overwrites guildInfo field by field through its assign, and clears and refills each list so
	/// it stays a separate list from b's; pIndex is not copied.
	/// </summary>
	public void assign(ref GuildBattleDetailInfo b)
	{
		guildInfo.assign(ref b.guildInfo);
		winRids.Clear();
		if(b.winRids != null) 
		{
			winRids.AddRange(b.winRids);
		}
		battleStartTime=b.battleStartTime;
		battleStatus=b.battleStatus;
		isFight=b.isFight;
		defendRoles.Clear();
		if(b.defendRoles != null) 
		{
			defendRoles.AddRange(b.defendRoles);
		}
		robFund=b.robFund;
		winRnames.Clear();
		if(b.winRnames != null) 
		{
			winRnames.AddRange(b.winRnames);
		}
		buff=b.buff;
		attackLevel=b.attackLevel;
		fightStartTime.Clear();
		if(b.fightStartTime != null) 
		{
			fightStartTime.AddRange(b.fightStartTime);
		}
		battleEndTime=b.battleEndTime;
		winCellarRname=b.winCellarRname == null ? System.String.Empty : b.winCellarRname;
		defendCellarRoles.Clear();
		if(b.defendCellarRoles != null) 
		{
			defendCellarRoles.AddRange(b.defendCellarRoles);
		}
		cellarFund=b.cellarFund;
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
	/// <summary>
	/// Replaces guildInfo, every list and winCellarRname with new instances; unmarshal calls it
	/// first so elements from an earlier read never mix into the lists, while scalar fields are not
	/// touched here.
	/// </summary>
	public void init()
	{
		guildInfo=GuildBattleShowInfo.create();
		winRids=new List<long>();
		defendRoles=new List<GetOtherRoleAppearenceInfoRe>();
		winRnames=new List<string>();
		fightStartTime=new List<long>();
		winCellarRname=System.String.Empty;
		defendCellarRoles=new List<GetOtherRoleAppearenceInfoRe>();
	}
	public static GuildBattleDetailInfo create()
	{
		GuildBattleDetailInfo r=new GuildBattleDetailInfo();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	// Remembers the stream length so an empty nested guildInfo can be taken back out.
	int begin=s.size();
	guildInfo.marshal(s.marshal1(6));
	// An all-default guildInfo writes only its closing zero byte, so with tag 6 (field 1, low bits
	// 2) in front the entry is 2 bytes; for example begin 10 and size 12 gives 2, which is under
	// 3, and resize(10) removes it.
	if(((s.size()-begin)<3))
	{
		s.resize(begin);
	}
	if(winRids != null && winRids.Count>0)
	{
	// 2816 is 0x0B00: head byte 0x0B gives field 2 (0x0B >> 2) with low bits 3, which unmarshal
	// requires for a list, and the next byte 0 is the element kind passed to unmarshalLongKV; the
	// count and each value follow.
	s.marshal2(2816).marshalUInt(winRids.Count);
		for(int ___i = 0;___i < winRids.Count;++___i)
		{
		s.marshal(winRids[___i]);
		}
	}
	if(battleStartTime != 0L)
	{
	// Tag 12 is field 3 with low bits 0; a zero time is not written at all.
	s.marshal1(12).marshal(battleStartTime);
	}
	if(battleStatus != 0)
	{
	s.marshal1(16).marshal(battleStatus);
	}
	if(isFight != false)
	{
	// A true flag is tag 20 (field 5) followed by the single byte 1; false writes nothing, and
	// unmarshal reads any non-zero value as true.
	s.marshal1(20).marshal1(1);
	}
	if(defendRoles != null && defendRoles.Count>0)
	{
	// 6914 is 0x1B02: field 6 with list bits 3, and element kind 2, the same low bits guildInfo is
	// tagged with.
	s.marshal2(6914).marshalUInt(defendRoles.Count);
		for(int ___i = 0;___i < defendRoles.Count;++___i)
		{
		s.marshal(defendRoles[___i]);
		}
	}
	if(robFund != 0L)
	{
	s.marshal1(28).marshal(robFund);
	}
	if(winRnames != null && winRnames.Count>0)
	{
	// 8961 is 0x2301: field 8 with list bits 3, and element kind 1, the same low bits as the
	// string tag 53 below.
	s.marshal2(8961).marshalUInt(winRnames.Count);
		for(int ___i = 0;___i < winRnames.Count;++___i)
		{
		s.marshal(winRnames[___i]);
		}
	}
	if(buff != 0)
	{
	s.marshal1(36).marshal(buff);
	}
	if(attackLevel != 0)
	{
	s.marshal1(40).marshal(attackLevel);
	}
	if(fightStartTime != null && fightStartTime.Count>0)
	{
	// 12032 is 0x2F00: field 11 with list bits 3, and element kind 0 as for winRids.
	s.marshal2(12032).marshalUInt(fightStartTime.Count);
		for(int ___i = 0;___i < fightStartTime.Count;++___i)
		{
		s.marshal(fightStartTime[___i]);
		}
	}
	if(battleEndTime != 0L)
	{
	s.marshal1(48).marshal(battleEndTime);
	}
	if(winCellarRname.Length>0)
	{
	// Tag 53 is field 13 with low bits 1; Length is read without a null check, so every path that
	// sets this field stores an empty string in place of null.
	s.marshal1(53).marshal(winCellarRname);
	}
	if(defendCellarRoles != null && defendCellarRoles.Count>0)
	{
	// 15106 is 0x3B02: field 14 with list bits 3, and element kind 2.
	s.marshal2(15106).marshalUInt(defendCellarRoles.Count);
		for(int ___i = 0;___i < defendCellarRoles.Count;++___i)
		{
		s.marshal(defendCellarRoles[___i]);
		}
	}
	if(cellarFund != 0L)
	{
	s.marshal1(60).marshal(cellarFund);
	}
	if(pIndex != 0) 
	{
		s.marshal1(248).marshal(pIndex);
	}
	// The zero byte closes the bean; unmarshal stops on it at case 0, and the under-3-bytes check
	// above counts on it.
	return s.marshal1(0);
}
public OctetsStream unmarshal(OctetsStream s)
{
	init();
	for(int __taghead;;)
	{
		// Each head byte holds the field number in its upper six bits and a kind in its lower two;
		// field 0 is the end marker.
		switch((__taghead=s.unmarshalUInt1()) >> 2)
		{
		case 0:
			return s;
		case 1:
			// Reads into the existing guildInfo made by init, passing the kind bits on.
			s.unmarshalBean(guildInfo,__taghead & 3);
			break;
		case 2:
			{
				winRids.Clear();
				// A list must arrive with kind 3; any other kind is skipped and the list stays
				// empty.
				if((__taghead & 3) != 3)
				{
					s.unmarshalSkipVar(__taghead & 3);
					break;
				}
				// The second head byte gives the element kind in its low three bits; if any upper
				// bit is set, the whole value is skipped instead.
				__taghead = s.unmarshalUInt1();
				if((__taghead >> 3) == 0)
				{
					__taghead &= 7;
					int ___n = s.unmarshalUInt();
					// The count comes from the stream, so preallocation is capped at 65536 while
					// the loop still reads all n elements; for example n 100000 reserves 65536 and
					// the list grows as needed.
					winRids.Capacity = ___n < 65536 ? ___n : 65536;
					for( ; ___n > 0; --___n)
						winRids.Add(s.unmarshalLongKV(__taghead));
				}
				else
					s.unmarshalSkipVarSub(__taghead);
				break;
			}
		case 3:
			battleStartTime=s.unmarshalLong(__taghead & 3);
			break;
		case 4:
			battleStatus=s.unmarshalInt(__taghead & 3);
			break;
		case 5:
			isFight=s.unmarshalInt(__taghead & 3) != 0;
			break;
		case 6:
			{
				defendRoles.Clear();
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
					defendRoles.Capacity = ___n < 65536 ? ___n : 65536;
					for( ; ___n > 0; --___n)
						defendRoles.Add(s.unmarshalBeanKV(GetOtherRoleAppearenceInfoRe.create(),__taghead));
				}
				else
					s.unmarshalSkipVarSub(__taghead);
				break;
			}
		case 7:
			robFund=s.unmarshalLong(__taghead & 3);
			break;
		case 8:
			{
				winRnames.Clear();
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
					winRnames.Capacity = ___n < 65536 ? ___n : 65536;
					for( ; ___n > 0; --___n)
						winRnames.Add(s.unmarshalStringKV(__taghead));
				}
				else
					s.unmarshalSkipVarSub(__taghead);
				break;
			}
		case 9:
			buff=s.unmarshalInt(__taghead & 3);
			break;
		case 10:
			attackLevel=s.unmarshalInt(__taghead & 3);
			break;
		case 11:
			{
				fightStartTime.Clear();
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
					fightStartTime.Capacity = ___n < 65536 ? ___n : 65536;
					for( ; ___n > 0; --___n)
						fightStartTime.Add(s.unmarshalLongKV(__taghead));
				}
				else
					s.unmarshalSkipVarSub(__taghead);
				break;
			}
		case 12:
			battleEndTime=s.unmarshalLong(__taghead & 3);
			break;
		case 13:
			winCellarRname=s.unmarshalString(__taghead & 3);
			break;
		case 14:
			{
				defendCellarRoles.Clear();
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
					defendCellarRoles.Capacity = ___n < 65536 ? ___n : 65536;
					for( ; ___n > 0; --___n)
						defendCellarRoles.Add(s.unmarshalBeanKV(GetOtherRoleAppearenceInfoRe.create(),__taghead));
				}
				else
					s.unmarshalSkipVarSub(__taghead);
				break;
			}
		case 15:
			cellarFund=s.unmarshalLong(__taghead & 3);
			break;
		// Field 62 carries pIndex, matching tag 248 in marshal.
		case 62:
			pIndex=s.unmarshalInt(__taghead & 3);
			break;
		// Unknown field numbers are skipped by their kind bits, so fields this class does not
		// define do not stop the read.
		default:
			s.unmarshalSkipVar(__taghead & 3);
			break;
		}
	}
}

}
}
