/*
 * Holds a bag snapshot (int positions, BagItem beans, a capacity and a version) and converts it to
 * and from an OctetsStream as tagged fields. marshal writes each non-empty or nonzero field as a
 * key byte, (field id << 2) | wire type, then its value, and ends with a 0 byte. unmarshal loops
 * on those keys until it reads that 0 and skips ids it does not know.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleBag : IBean
{
	public const int BEAN_TYPE = 41;
	public int  pIndex;
	public List<int> item_positions;
	public List<BagItem> items;
	public int capacity;
	public int bagVersion;

	public SyncRoleBag(ICollection<int> item_positions, ICollection<BagItem> items, int capacity, int bagVersion)
	{
		this.item_positions = new List<int>();
		if (item_positions != null) this.item_positions.AddRange(item_positions);
		this.items = new List<BagItem>();
		if (items != null) this.items.AddRange(items);
		this.capacity = capacity;
		this.bagVersion = bagVersion;
	}

	public SyncRoleBag()
	{
		this.item_positions = new List<int>();
		this.items = new List<BagItem>();
	}

	public void reset()
	{
		item_positions.Clear();
		items.Clear();
		capacity = 0;
		bagVersion = 0;
	}

	public void assign(ref SyncRoleBag b)
	{
		item_positions.Clear();
		if (b.item_positions != null) item_positions.AddRange(b.item_positions);
		items.Clear();
		if (b.items != null) items.AddRange(b.items);
		capacity = b.capacity;
		bagVersion = b.bagVersion;
	}

	public int Type()
	{
		return BEAN_TYPE;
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
		return 512;
	}

	public void init()
	{
		item_positions = new List<int>();
		items = new List<BagItem>();
	}

	public static SyncRoleBag create()
	{
		SyncRoleBag o = new SyncRoleBag();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if ((item_positions != null) && (item_positions.Count > 0))
		{
			// 0x700 reads back in unmarshal as key 0x07, which is field 1 with type 3 (7 >> 2 = 1,
			// 7 & 3 = 3). A sub byte 0x00 follows, naming element kind 0 for unmarshalIntKV, and
			// then the count.
			os.marshal2(0x700); os.marshalUInt(item_positions.Count);
			for (int i_ = 0, n_ = item_positions.Count; i_ < n_; i_++) os.marshal(item_positions[i_]);
		}
		if ((items != null) && (items.Count > 0))
		{
			os.marshal2(0xB02); os.marshalUInt(items.Count);
			for (int i_ = 0, n_ = items.Count; i_ < n_; i_++) os.marshal(items[i_]);
		}
		// Tag 12 is field 3 and tag 16 is field 4, both type 0. Zero values are not written, and a
		// fresh object decodes them back as 0.
		if (capacity != 0) os.marshal1(12).marshal(capacity);
		if (bagVersion != 0) os.marshal1(16).marshal(bagVersion);
		if (pIndex != 0) os.marshal1(0xF8).marshal(pIndex);
		return os.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os)
	{
		// init swaps in new lists but leaves capacity, bagVersion and pIndex alone, so any of
		// these that are absent from the stream keep the object's earlier values.
		init();
		for (;;)
		{
			int k_ = os.unmarshalUInt1();
			int t_ = k_ & 3;
			switch (k_ >> 2)
			{
			case 0:
				return os;
			case 1:
			{
				item_positions.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						// Capacity is capped at 0x10000, so an announced count of 1,000,000
						// reserves only 65,536 slots up front; the list still grows as each
						// element is added.
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); item_positions.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { item_positions.Add(os.unmarshalIntKV(t_)); n_--; }
					}
				}
				break;
			}
			case 2:
			{
				items.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); items.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { items.Add(os.unmarshalBeanKV(BagItem.create(), t_)); n_--; }
					}
				}
				break;
			}
			case 3: capacity = os.unmarshalInt(t_); break;
			case 4: bagVersion = os.unmarshalInt(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
