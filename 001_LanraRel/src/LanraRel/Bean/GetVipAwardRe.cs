/*
 * Holds a result code, the VIP level and award type, a list of Award beans and a pIndex, and moves
 * them to and from an OctetsStream as tagged fields. marshal writes non-zero ints under one-byte
 * headers and a non-empty award list under a two-byte header with its count, then a zero byte.
 * unmarshal calls init for a new list, reads headers until header 0 and maps fields 1 to 4 and 62,
 * skipping the rest.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    
public class GetVipAwardRe : IBean
{
	
	public const int BEAN_TYPE = 554;
	
	
	public int pIndex;
	
	public int ret;
	public int vipLevel;
	public int awardType;
	public List<Award> award;
	/// <summary>
	/// The award list is copied, so the caller's collection stays separate; null gives an empty
	/// list.
	/// </summary>
	public GetVipAwardRe(int ret, int vipLevel, int awardType, ICollection<Award> award) : base()
	{
		this.ret = ret;
		this.vipLevel = vipLevel;
		this.awardType = awardType;
		this.award = new List<Award>();
		if (null != award)
		{
			this.award.AddRange(award);
		}
	}
	
	public GetVipAwardRe()
	{
		award = new List<Award>();
	}
	
	public void reset()
	{
		ret = 0;
		vipLevel = 0;
		awardType = 0;
		award.Clear();
	}
	
	/// <summary>
	/// Refills this bean's own list from b; pIndex is not copied.
	/// </summary>
	public void assign(ref GetVipAwardRe b)
	{
		ret = b.ret;
		vipLevel = b.vipLevel;
		awardType = b.awardType;
		award.Clear();
		if (null != b.award)
		{
			award.AddRange(b.award);
		}
	}
	
	public int Type()
	{
		return GetVipAwardRe.BEAN_TYPE;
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
		award = new List<Award>();
	}
	
	public static GetVipAwardRe create()
	{
		GetVipAwardRe c = new GetVipAwardRe();
		return c;
	}
	
	/// <summary>
	/// One-byte headers are field*4: 4, 8 and 12 are cases 1, 2 and 3.
	/// </summary>
	public OctetsStream marshal(OctetsStream s)
	{
		if (0 != ret)
		{
			s.marshal1(4).marshal(ret);
		}
		if (0 != vipLevel)
		{
			s.marshal1(8).marshal(vipLevel);
		}
		if (0 != awardType)
		{
			s.marshal1(12).marshal(awardType);
		}
		if (null != award && award.Count > 0)
		{
			// 4866 is the list header that unmarshal's case 4 reads back, followed by the award
			// count.
			s.marshal2(4866).marshalUInt(award.Count);
			for (int i = 0; i < award.Count; ++i)
			{
				s.marshal(award[i]);
			}
		}
		if (0 != pIndex)
		{
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// ret, vipLevel, awardType and pIndex keep earlier values when absent, because init only
		// replaces the list.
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
				ret = s.unmarshalInt(tag);
				break;
			case 2:
				vipLevel = s.unmarshalInt(tag);
				break;
			case 3:
				awardType = s.unmarshalInt(tag);
				break;
			case 4:
				award.Clear();
				// Only tag 3 holds a list; other tags are skipped and award stays empty.
				if (3 != tag)
				{
					s.unmarshalSkipVar(tag);
					break;
				}
				tag = s.unmarshalUInt1();
				if (0 != tag >> 3)
				{
					s.unmarshalSkipVarSub(tag);
					break;
				}
				tag &= 7;
				int n = s.unmarshalUInt();
				// Preallocation is capped at 65536; all n awards are still read, each into a new
				// Award.create().
				award.Capacity = n < 65536 ? n : 65536;
				for (; n > 0; --n)
				{
					award.Add(s.unmarshalBeanKV(Award.create(), tag));
				}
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
