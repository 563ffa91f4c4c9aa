/*
 * Carries one hero's remaining hp and mp with its rid, written as tagged fields: rid is tag 1
 * (header 4), hp tag 2 (8), mp tag 3 (12) and pIndex tag 62 (248), each only when non-zero,
 * followed by a zero terminator byte. unmarshal reads these back, skips unknown tags and stops at
 * tag 0.
 */
using System;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class ExpeditionLeftHpInfo : IBean
{
	public const int BEAN_TYPE = 508;
	public int pIndex; // index of protocol queue
	
	public long rid; /* 英雄ID */
	public int hp; /* 剩余hp*/
	public int mp; /* 剩余mp*/
	
	public ExpeditionLeftHpInfo(long rid, int hp, int mp)
	{
		this.rid = rid;
		this.hp = hp;
		this.mp = mp;
	}
	
	public ExpeditionLeftHpInfo()
	{
	}
	
	
	public void reset()
	{
		rid = 0L;
		hp = 0;
		mp = 0;
		
	}
	
	/// <summary>
	/// Copies the three data fields; pIndex is left as it was, as in reset.
	/// </summary>
	public void assign(ref ExpeditionLeftHpInfo b)
	{
		rid = b.rid;
		hp = b.hp;
		mp = b.mp;
		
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
	
	public static ExpeditionLeftHpInfo create()
	{
		ExpeditionLeftHpInfo obj = new ExpeditionLeftHpInfo();
		return obj;
	}
	
	public OctetsStream marshal(OctetsStream os)
	{
		if (rid != 0L)
		{
			os.marshal1(4).marshal(rid);
		}
		if (hp != 0)
		{
			os.marshal1(8).marshal(hp);
		}
		if (mp != 0)
		{
			os.marshal1(12).marshal(mp);
		}
		if (pIndex != 0)
		{
			os.marshal1(248).marshal(pIndex);
		}
		return os.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream os)
	{
		// init does nothing here, so fields absent from the stream keep their previous values.
		init();
		while (true) {
			int header = os.unmarshalUInt1();
			int wt = header & 3;
			switch (header >> 2)
			{
			case 0:
				return os;
			case 1:
				rid = os.unmarshalLong(wt);
				break;
			case 2:
				hp = os.unmarshalInt(wt);
				break;
			case 3:
				mp = os.unmarshalInt(wt);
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
