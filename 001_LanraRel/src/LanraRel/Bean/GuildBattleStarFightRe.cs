/*
 * A reply bean carrying a result code, the defender's server id, guild id and vault id, and the
 * canWin and isCellar flags. It encodes them as tagged fields 1 to 6 plus pIndex at field 62,
 * followed by a closing zero byte. Zero numbers and false flags are left out.
 */
using System;

namespace LanraRel.Bean { 
public class GuildBattleStarFightRe:IBean
{
	public const int BEAN_TYPE = 2133;
	public int pIndex;
	public int ret;
	public int defendGsId;
	public long defendGuildId;
	public int vaultId;
	public bool canWin;
	public bool isCellar;
	public GuildBattleStarFightRe(int ret,int defendGsId,long defendGuildId,int vaultId,bool canWin,bool isCellar)
	{
		this.ret = ret;
		this.defendGsId = defendGsId;
		this.defendGuildId = defendGuildId;
		this.vaultId = vaultId;
		this.canWin = canWin;
		this.isCellar = isCellar;
	}
	public GuildBattleStarFightRe()
	{
	}
	public void reset()
	{
		ret=0;
		defendGsId=0;
		defendGuildId=0L;
		vaultId=0;
		canWin=false;
		isCellar=false;
	}
	public void assign(ref GuildBattleStarFightRe b)
	{
		ret=b.ret;
		defendGsId=b.defendGsId;
		defendGuildId=b.defendGuildId;
		vaultId=b.vaultId;
		canWin=b.canWin;
		isCellar=b.isCellar;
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
	public static GuildBattleStarFightRe create()
	{
		GuildBattleStarFightRe r=new GuildBattleStarFightRe();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	// Because ret takes field 1, defendGsId is field 2 (tag 8) here but field 1 (tag 4) in
	// GuildBattleStarFight, and the later fields shift by one as well.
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
	if(vaultId != 0)
	{
	s.marshal1(16).marshal(vaultId);
	}
	// Each true flag is its tag plus the byte 1: canWin is tag 20 (field 5) and isCellar is tag 24
	// (field 6).
	if(canWin != false)
	{
	s.marshal1(20).marshal1(1);
	}
	if(isCellar != false)
	{
	s.marshal1(24).marshal1(1);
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
			defendGsId=s.unmarshalInt(__taghead & 3);
			break;
		case 3:
			defendGuildId=s.unmarshalLong(__taghead & 3);
			break;
		case 4:
			vaultId=s.unmarshalInt(__taghead & 3);
			break;
		case 5:
			// Any non-zero value reads as true, matching the single byte 1 that marshal writes.
			canWin=s.unmarshalInt(__taghead & 3) != 0;
			break;
		case 6:
			isCellar=s.unmarshalInt(__taghead & 3) != 0;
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
