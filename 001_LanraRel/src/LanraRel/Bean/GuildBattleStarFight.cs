/*
 * A request bean carrying a defending guild's server id and guild id, a vault id and an isCellar
 * flag. It encodes them as tagged fields 1 to 4 plus pIndex at field 62, ended by a zero byte.
 * Fields equal to zero or false are not written.
 */
using System;

namespace LanraRel.Bean { 
public class GuildBattleStarFight:IBean
{
	public const int BEAN_TYPE = 2132;
	public int pIndex;
	public int defendGsId;
	public long defendGuildId;
	public int vaultId;
	public bool isCellar;
	public GuildBattleStarFight(int defendGsId,long defendGuildId,int vaultId,bool isCellar)
	{
		this.defendGsId = defendGsId;
		this.defendGuildId = defendGuildId;
		this.vaultId = vaultId;
		this.isCellar = isCellar;
	}
	public GuildBattleStarFight()
	{
	}
	public void reset()
	{
		defendGsId=0;
		defendGuildId=0L;
		vaultId=0;
		isCellar=false;
	}
	public void assign(ref GuildBattleStarFight b)
	{
		defendGsId=b.defendGsId;
		defendGuildId=b.defendGuildId;
		vaultId=b.vaultId;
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
	public static GuildBattleStarFight create()
	{
		GuildBattleStarFight r=new GuildBattleStarFight();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	// Tag 4 is field 1 (1 << 2) with kind 0; a zero value is left out.
	if(defendGsId != 0)
	{
	s.marshal1(4).marshal(defendGsId);
	}
	if(defendGuildId != 0L)
	{
	s.marshal1(8).marshal(defendGuildId);
	}
	if(vaultId != 0)
	{
	s.marshal1(12).marshal(vaultId);
	}
	// A true isCellar is tag 16 (field 4) followed by the byte 1; unmarshal reads any non-zero int
	// back as true.
	if(isCellar != false)
	{
	s.marshal1(16).marshal1(1);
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
			defendGsId=s.unmarshalInt(__taghead & 3);
			break;
		case 2:
			defendGuildId=s.unmarshalLong(__taghead & 3);
			break;
		case 3:
			vaultId=s.unmarshalInt(__taghead & 3);
			break;
		case 4:
			isCellar=s.unmarshalInt(__taghead & 3) != 0;
			break;
		case 62:
			pIndex=s.unmarshalInt(__taghead & 3);
			break;
		// Fields other than 1 to 4 and 62 are skipped by their kind bits.
		default:
			s.unmarshalSkipVar(__taghead & 3);
			break;
		}
	}
}

}
}
