/*
 * Request bean with no payload: marshal writes pIndex under header 248 (62*4) when non-zero, then
 * a zero terminator, and unmarshal keeps field 62 as pIndex, skips all other fields and returns at
 * header 0.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class GetTitles : IBean
{
	
	public const int BEAN_TYPE = 3101;
	
	
	public int pIndex;
	
	
	public GetTitles() : base()
	{
	}
	
	
	public void reset()
	{
	}
	
	public void assign(ref GetTitles b)
	{
	}
	
	public int Type()
	{
		return GetTitles.BEAN_TYPE;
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
	
	public static GetTitles create()
	{
		GetTitles c = new GetTitles();
		return c;
	}
	
	/// <summary>
	/// Omitting a zero pIndex keeps the message to the single terminator byte.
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
