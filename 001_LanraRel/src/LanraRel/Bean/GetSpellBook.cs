/*
 * Request bean with no payload of its own: marshal writes pIndex under header 248 when it is
 * non-zero, then a zero terminator, and unmarshal reads headers until that zero, keeping field 62
 * as pIndex and skipping every other field.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class GetSpellBook : IBean
{
	
	public const int BEAN_TYPE = 675;
	
	
	public int pIndex;
	
	
	public GetSpellBook() : base()
	{
	}
	
	
	public void reset()
	{
	}
	
	public void assign(ref GetSpellBook b)
	{
	}
	
	public int Type()
	{
		return GetSpellBook.BEAN_TYPE;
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
	
	public static GetSpellBook create()
	{
		GetSpellBook c = new GetSpellBook();
		return c;
	}
	
	/// <summary>
	/// 248 is 62*4, so unmarshal's case 62 maps it back to pIndex; a zero pIndex is left out and
	/// stays 0 on a freshly created bean.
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
