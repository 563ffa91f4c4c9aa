/*
 * Request bean that sends nothing but an optional pIndex: marshal writes it under header 248
 * (62*4) when non-zero, followed by a zero terminator, and unmarshal keeps field 62 as pIndex,
 * skips anything else and stops at header 0.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class GetSystemTime : IBean
{
	//获取服务器时间
	public const int BEAN_TYPE = 34;
	
	
	public int pIndex;
	
	
	public GetSystemTime() : base()
	{
	}
	
	
	public void reset()
	{
	}
	
	public void assign(ref GetSystemTime b)
	{
	}
	
	public int Type()
	{
		return GetSystemTime.BEAN_TYPE;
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
	
	public static GetSystemTime create()
	{
		GetSystemTime c = new GetSystemTime();
		return c;
	}
	
	/// <summary>
	/// A zero pIndex is not written, so the receiver keeps its default for it.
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
