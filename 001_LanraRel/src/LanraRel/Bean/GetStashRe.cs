/*
 * Holds stash contents as a list of positions and a list of BagItem entries, plus an expansion
 * count, a version and a pIndex, and moves them to and from an OctetsStream as tagged fields.
 * marshal writes the lists under two-byte headers and the ints under one-byte headers, skipping
 * empties and zeros, then a zero terminator. unmarshal calls init to get fresh lists, then reads
 * headers and switches on header >> 2 until it reads header 0; unknown fields are skipped.
 */
using System;
using System.Collections.Generic;
using LanraRel;
using LanraRel.Bean;

namespace LanraRel.Bean
{
    
public class GetStashRe : IBean
{
	
	public const int BEAN_TYPE = 55;
	
	
	public int pIndex;
	
	/********************************************
	    
	  * 位置：背包与仓库的位置
	  * <p>
	  * 非负整数类型，范围0~BAG_MAX-1，表示背包PackType.BAG中的索引，从0开始，增加取向是上到下，左到右
	  * <p>
	  * 负数类型，范围(-STASH_MAX)~-1的5进制串，表示背包PackType.STASH中的索引，从-1开始，增加取向是右到左，下到上
	  * <p>
	  * 仓库索引与取值的对应公式：pos = -(x1*5+x2+1)，其中x2表示大序位，x1表示小序位，x1与x2的取值都是范围0~4的无符号整数
	  * 
	  ******************************************/
	public List<int> item_positions;
	public List<BagItem> items;
	
	//背包扩容次数，用于确认背包数量
	public int capacity;
	
	// 返回包裹版本号
	public int stashVersion;
	
	/// <summary>
	/// Both lists are copied from the caller's collections, so the bean owns its own lists; null
	/// gives an empty list.
	/// </summary>
	public GetStashRe(ICollection<int> item_positions, ICollection<BagItem> items, int capacity, int stashVersion) : base()
	{
		this.item_positions = new List<int>();
		if (null != item_positions)
		{
			this.item_positions.AddRange(item_positions);
		}
		this.items = new List<BagItem>();
		if (null != items)
		{
			this.items.AddRange(items);
		}
		this.capacity = capacity;
		this.stashVersion = stashVersion;
	}
	
	public GetStashRe()
	{
		item_positions = new List<int>();
		items = new List<BagItem>();
	}
	
	public void reset()
	{
		item_positions.Clear();
		items.Clear();
		capacity = 0;
		stashVersion = 0;
	}
	
	/// <summary>
	/// Refills this bean's own lists from b rather than taking b's list objects; pIndex is not
	/// copied.
	/// </summary>
	public void assign(ref GetStashRe b)
	{
		item_positions.Clear();
		if (null != b.item_positions)
		{
			item_positions.AddRange(b.item_positions);
		}
		items.Clear();
		if (null != b.items)
		{
			items.AddRange(b.items);
		}
		capacity = b.capacity;
		stashVersion = b.stashVersion;
	}
	
	public int Type()
	{
		return GetStashRe.BEAN_TYPE;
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
		item_positions = new List<int>();
		items = new List<BagItem>();
	}
	
	public static GetStashRe create()
	{
		GetStashRe c = new GetStashRe();
		return c;
	}
	
	/// <summary>
	/// Single-byte headers are field*4: 12 is case 3 (capacity), 16 is case 4 (stashVersion), 248
	/// is case 62 (pIndex).
	/// </summary>
	public OctetsStream marshal(OctetsStream s)
	{
		if (null != item_positions && item_positions.Count > 0)
		{
			// 1792 and 2818 are the list headers that unmarshal's cases 1 and 2 read back, each
			// followed by the element count.
			s.marshal2(1792).marshalUInt(item_positions.Count);
			for (int i = 0; i < item_positions.Count; ++i)
			{
				s.marshal(item_positions[i]);
			}
		}
		if (null != items && items.Count > 0)
		{
			s.marshal2(2818).marshalUInt(items.Count);
			for (int i = 0; i < items.Count; ++i)
			{
				s.marshal(items[i]);
			}
		}
		if (0 != capacity)
		{
			s.marshal1(12).marshal(capacity);
		}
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
		// Fresh lists come from init, but capacity, stashVersion and pIndex keep earlier values
		// when their fields are absent.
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
				item_positions.Clear();
				// A list is only parsed when the tag is 3; other tags are skipped and the list
				// stays empty.
				if (3 != tag)
				{
					s.unmarshalSkipVar(tag);
					break;
				}
				tag = s.unmarshalUInt1();
				// The element-kind byte must have zero upper bits; otherwise the whole list is
				// skipped.
				if (0 != tag >> 3)
				{
					s.unmarshalSkipVarSub(tag);
					break;
				}
				tag &= 7;
				int n = s.unmarshalUInt();
				// Caps preallocation at 65536 while still reading all n positions.
				item_positions.Capacity = n < 65536 ? n : 65536;
				for (; n > 0; --n)
				{
					item_positions.Add(s.unmarshalIntKV(tag));
				}
				break;
			case 2:
				items.Clear();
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
				// Same 65536 cap as for positions; each BagItem is filled by unmarshalBeanKV into
				// a fresh BagItem.create().
				items.Capacity = m < 65536 ? m : 65536;
				for (; m > 0; --m)
				{
					items.Add(s.unmarshalBeanKV(BagItem.create(), tag));
				}
				break;
			case 3:
				capacity = s.unmarshalInt(tag);
				break;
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
