/*
 * Request bean carrying a VIP level, an award type and a pIndex, written to an OctetsStream as
 * tagged fields and read back until a zero header. Fields are numbered 1, 2 and 62; zero values
 * are left out and unknown fields are skipped when reading.
 */
using System;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class GetVipAward : IBean
{
	
	public const int BEAN_TYPE = 553;
	
	
	public int pIndex;
	
	public int vipLevel;
	public int awardType;
	public GetVipAward(int vipLevel, int awardType) : base()
	{
		this.vipLevel = vipLevel;
		this.awardType = awardType;
	}
	
	public GetVipAward() : base()
	{
	}
	
	
	/// <summary>
	/// pIndex is left as it is; only the two request fields are cleared.
	/// </summary>
	public void reset()
	{
		vipLevel = 0;
		awardType = 0;
	}
	
	public void assign(ref GetVipAward b)
	{
		vipLevel = b.vipLevel;
		awardType = b.awardType;
	}
	
	public int Type()
	{
		return GetVipAward.BEAN_TYPE;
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
	
	public static GetVipAward create()
	{
		GetVipAward c = new GetVipAward();
		return c;
	}
	
	/// <summary>
	/// Headers are field*4: 4 is case 1 (vipLevel), 8 is case 2 (awardType), 248 is case 62
	/// (pIndex).
	/// </summary>
	public OctetsStream marshal(OctetsStream s)
	{
		if (0 != vipLevel)
		{
			s.marshal1(4).marshal(vipLevel);
		}
		if (0 != awardType)
		{
			s.marshal1(8).marshal(awardType);
		}
		if (0 != pIndex)
		{
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init does nothing here, so fields missing from the stream keep their current values.
		init();
		for (;;)
		{
			int t = s.unmarshalUInt1();
			int tag = t & 3;
			switch(t >> 2)
			{
			case 0:
				return s;
			case 1:
				vipLevel = s.unmarshalInt(tag);
				break;
			case 2:
				awardType = s.unmarshalInt(tag);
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
