/*
 * Holds a list of sale goods entries, a shop type and a pIndex, and moves them to and from an
 * OctetsStream as tagged fields. marshal writes each non-empty or non-zero field behind a header,
 * then a zero byte. unmarshal first calls init, then reads headers in a loop and switches on the
 * field number (header >> 2) until it reads that zero. Unknown field numbers are skipped with
 * unmarshalSkipVar rather than failing. Type reports BEAN_TYPE so callers can tell this bean from
 * others.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    
public class GetSaleGoodsInfoRe : IBean
{
	
	public const int BEAN_TYPE = 1301;
	
	
	public int pIndex;
	
	public List<SaleGoodsInfo> saleGoodsInfos;
	public int shopType;
	
	/// <summary>
	/// Copies the caller's elements into a new list, so later changes to the caller's collection do
	/// not reach this bean; null gives an empty list.
	/// </summary>
	public GetSaleGoodsInfoRe(ICollection<SaleGoodsInfo> saleGoodsInfos, int shopType) : base()
	{
		this.saleGoodsInfos = new List<SaleGoodsInfo>();
		if (null != saleGoodsInfos)
		{
			this.saleGoodsInfos.AddRange(saleGoodsInfos);
		}
		this.shopType = shopType;
	}
	
	public GetSaleGoodsInfoRe()
	{
		saleGoodsInfos = new List<SaleGoodsInfo>();
	}
	
	/// <summary>
	/// pIndex is not cleared here, only the list and shopType.
	/// </summary>
	public void reset()
	{
		saleGoodsInfos.Clear();
		shopType = 0;
	}
	
	/// <summary>
	/// Refills the existing list from b instead of sharing b's list; pIndex is not copied.
	/// </summary>
	public void assign(ref GetSaleGoodsInfoRe b)
	{
		saleGoodsInfos.Clear();
		if (null != b.saleGoodsInfos)
		{
			saleGoodsInfos.AddRange(b.saleGoodsInfos);
		}
		shopType = b.shopType;
	}
	
	public int Type()
	{
		return GetSaleGoodsInfoRe.BEAN_TYPE;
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
		saleGoodsInfos = new List<SaleGoodsInfo>();
	}
	
	public static GetSaleGoodsInfoRe create()
	{
		GetSaleGoodsInfoRe c = new GetSaleGoodsInfoRe();
		return c;
	}
	
	/// <summary>
	/// Zero and empty fields are left out, so the reader sees them as defaults. For example, 8 is
	/// 2*4, which unmarshal's case 2 reads as shopType, and 248 is 62*4 for pIndex.
	/// </summary>
	public OctetsStream marshal(OctetsStream s)
	{
		if (null != saleGoodsInfos && saleGoodsInfos.Count > 0)
		{
			s.marshal2(1794).marshalUInt(saleGoodsInfos.Count);
			for (int i = 0; i < saleGoodsInfos.Count; ++i)
			{
				s.marshal(saleGoodsInfos[i]);
			}
		}
		if (0 != shopType)
		{
			s.marshal1(8).marshal(shopType);
		}
		if (0 != pIndex)
		{
			s.marshal1(248).marshal(pIndex);
		}
		// The zero byte is header 0, which ends unmarshal's loop in case 0.
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init swaps in a new list, but shopType and pIndex keep earlier values if the stream
		// lacks them.
		init();
		for (;;)
		{
			int t = s.unmarshalUInt1();
			// The low two bits are the wire tag handed to the readers; e.g. header 8 gives field 2
			// with tag 0.
			int tag = t & 3;
			switch(t >> 2)
			{
			case 0:
				return s;
			case 1:
				saleGoodsInfos.Clear();
				// Only tag 3 carries a list here; any other tag is skipped and the list stays
				// empty.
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
				// Preallocation is capped at 65536 so a large count does not reserve huge memory
				// up front; the loop still reads all n entries.
				saleGoodsInfos.Capacity = n < 65536 ? n : 65536;
				for (; n > 0; --n)
				{
					saleGoodsInfos.Add(s.unmarshalBeanKV(SaleGoodsInfo.create(), tag));
				}
				break;
			case 2:
				shopType = s.unmarshalInt(tag);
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
