/*
 * Request bean with no payload besides pIndex: marshal writes pIndex under header 248 (62*4) when
 * non-zero, then a zero byte, and unmarshal keeps field 62 as pIndex, skips any other field and
 * stops at header 0.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class GetVipInfo : IBean
{
	
	public const int BEAN_TYPE = 551;
	
	
	public int pIndex;
	
	
	public GetVipInfo() : base()
	{
	}
	
	
	public void reset()
	{
	}
	
	public void assign(ref GetVipInfo b)
	{
	}
	
	public int Type()
	{
		return GetVipInfo.BEAN_TYPE;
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
	
	public static GetVipInfo create()
	{
		GetVipInfo c = new GetVipInfo();
		return c;
	}
	
	/// <summary>
	/// A zero pIndex is omitted, so the output is then only the terminator byte.
	/// </summary>
	public OctetsStream marshal(OctetsStream s)
	{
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
