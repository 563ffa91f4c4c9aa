/*
 * A request bean with a server id and a defending guild id. Each is written only when non-zero:
 * field 1 (tag 4), field 2 (tag 8) and pIndex at field 62, then a closing zero byte. unmarshal
 * reads tags until that zero and skips unknown ones.
 */
using System;

namespace LanraRel.Bean { 
public class GuildBattleStart:IBean
{
	public const int BEAN_TYPE = 2118;
	public int pIndex;
	public int gsId;
	public long defendGuildId;
	public GuildBattleStart(int gsId,long defendGuildId)
	{
		this.gsId = gsId;
		this.defendGuildId = defendGuildId;
	}
	public GuildBattleStart()
	{
	}
	public void reset()
	{
		gsId=0;
		defendGuildId=0L;
	}
	public void assign(ref GuildBattleStart b)
	{
		gsId=b.gsId;
		defendGuildId=b.defendGuildId;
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
	public static GuildBattleStart create()
	{
		GuildBattleStart r=new GuildBattleStart();
		return r;
	}
	public OctetsStream marshal(OctetsStream s)
	{
	if(gsId != 0)
	{
	s.marshal1(4).marshal(gsId);
	}
	if(defendGuildId != 0L)
	{
	s.marshal1(8).marshal(defendGuildId);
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
		// The upper six bits pick the field and the lower two give the kind passed to the reader;
		// for example tag 8 gives field 2 and kind 0.
		switch((__taghead=s.unmarshalUInt1()) >> 2)
		{
		case 0:
			return s;
		case 1:
			gsId=s.unmarshalInt(__taghead & 3);
			break;
		case 2:
			defendGuildId=s.unmarshalLong(__taghead & 3);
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
