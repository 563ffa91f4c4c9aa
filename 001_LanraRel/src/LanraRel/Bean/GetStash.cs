/*
 * Carries a stash data version and a pIndex, written to an OctetsStream as tagged fields and read
 * back until a zero terminator. marshal puts stashVersion under header 16, which is 4*4 and lands
 * in unmarshal's case 4, and pIndex under 248 (62*4). Zero values are left out, so they read back
 * as whatever the field already held.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class GetStash : IBean
{
	
	public const int BEAN_TYPE = 54;
	
	
	public int pIndex;
	
	public int stashVersion;//仓库数据版本
	
	public GetStash(int stashVersion) : base()
	{
		this.stashVersion = stashVersion;
	}
	
	public GetStash() : base()
	{
	}
	
	
	/// <summary>
	/// Only stashVersion is cleared; pIndex keeps its value.
	/// </summary>
	public void reset()
	{
		stashVersion = 0;
	}
	
	public void assign(ref GetStash b)
	{
		stashVersion = b.stashVersion;
	}
	
	public int Type()
	{
		return GetStash.BEAN_TYPE;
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
	
	public static GetStash create()
	{
		GetStash c = new GetStash();
		return c;
	}
	
	public OctetsStream marshal(OctetsStream s)
	{
		if (0 != stashVersion)
		{
			s.marshal1(16).marshal(stashVersion);
		}
		if (0 != pIndex)
		{
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		init();
		for (;;)
		{
			int t = s.unmarshalUInt1();
			int tag = t & 3;
			switch(t >> 2)
			{
			case 0:
				return s;
			case 4:
				stashVersion = s.unmarshalInt(tag);
				break;
			case 62:
				pIndex = s.unmarshalInt(tag);
				break;
			default:
				s.unmarshalSkipVar(tag);
				break;
			}
		}
	}
	
}

}
