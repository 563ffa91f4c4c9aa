/*
 * Holds a list of title ids, a list of Title beans, the equipped title id and a pIndex, and moves
 * them to and from an OctetsStream as tagged fields. marshal writes each list under a two-byte
 * header with its count and elements, the ints under one-byte headers, skipping empties and zeros,
 * then a zero byte. unmarshal calls init for new lists, then reads headers and switches on header
 * >> 2 until header 0, skipping unknown fields.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    
public class GetTitlesRe : IBean
{
	
	public const int BEAN_TYPE = 3102;
	
	
	public int pIndex;
	
	public List<int> titleIds;
	public List<Title> titles;
	public int equipedTitleId;//装备中的头衔
	
	/// <summary>
	/// Copies both collections into lists this bean owns; null gives an empty list.
	/// </summary>
	public GetTitlesRe(ICollection<int> titleIds, ICollection<Title> titles, int equipedTitleId) : base()
	{
		this.titleIds = new List<int>();
		if (null != titleIds)
		{
			this.titleIds.AddRange(titleIds);
		}
		this.titles = new List<Title>();
		if (null != titles)
		{
			this.titles.AddRange(titles);
		}
		this.equipedTitleId = equipedTitleId;
	}
	
	public GetTitlesRe()
	{
		titleIds = new List<int>();
		titles = new List<Title>();
	}
	
	public void reset()
	{
		titleIds.Clear();
		titles.Clear();
		equipedTitleId = 0;
	}
	
	/// <summary>
	/// Refills the existing lists from b rather than sharing b's lists; pIndex is not copied.
	/// </summary>
	public void assign(ref GetTitlesRe b)
	{
		titleIds.Clear();
		if (null != b.titleIds)
		{
			titleIds.AddRange(b.titleIds);
		}
		titles.Clear();
		if (null != b.titles)
		{
			titles.AddRange(b.titles);
		}
		equipedTitleId = b.equipedTitleId;
	}
	
	public int Type()
	{
		return GetTitlesRe.BEAN_TYPE;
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
		titleIds = new List<int>();
		titles = new List<Title>();
	}
	
	public static GetTitlesRe create()
	{
		GetTitlesRe c = new GetTitlesRe();
		return c;
	}
	
	/// <summary>
	/// Header 12 is 3*4, read by case 3 as equipedTitleId; 248 is 62*4 for pIndex.
	/// </summary>
	public OctetsStream marshal(OctetsStream s)
	{
		if (null != titleIds && titleIds.Count > 0)
		{
			// 1792 pairs with case 1 and 2818 with case 2, each followed by an element count.
			s.marshal2(1792).marshalUInt(titleIds.Count);
			for (int i = 0; i < titleIds.Count; ++i)
			{
				s.marshal(titleIds[i]);
			}
		}
		if (null != titles && titles.Count > 0)
		{
			s.marshal2(2818).marshalUInt(titles.Count);
			for (int i = 0; i < titles.Count; ++i)
			{
				s.marshal(titles[i]);
			}
		}
		if (0 != equipedTitleId)
		{
			s.marshal1(12).marshal(equipedTitleId);
		}
		if (0 != pIndex)
		{
			s.marshal1(248).marshal(pIndex);
		}
		return s.marshal1(0);
	}
	
	public OctetsStream unmarshal(OctetsStream s)
	{
		// init gives fresh lists, but equipedTitleId and pIndex keep earlier values if absent from
		// the stream.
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
				titleIds.Clear();
				// Only tag 3 holds a list; any other tag is skipped and titleIds stays empty.
				if (3 != tag)
				{
					s.unmarshalSkipVar(tag);
					break;
				}
				tag = s.unmarshalUInt1();
				// A sub-tag with non-zero upper bits is skipped whole.
				if (0 != tag >> 3)
				{
					s.unmarshalSkipVarSub(tag);
					break;
				}
				tag &= 7;
				int n = s.unmarshalUInt();
				// Caps preallocation at 65536 even when n is larger; the loop still reads all n
				// ids.
				titleIds.Capacity = n < 65536 ? n : 65536;
				for (; n > 0; --n)
				{
					titleIds.Add(s.unmarshalIntKV(tag));
				}
				break;
			case 2:
				titles.Clear();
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
				int m = s.unmarshalUInt();
				titles.Capacity = m < 65536 ? m : 65536;
				for (; m > 0; --m)
				{
					// Each Title is read into a new instance from Title.create().
					titles.Add(s.unmarshalBeanKV(Title.create(), tag));
				}
				break;
			case 3:
				equipedTitleId = s.unmarshalInt(tag);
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
