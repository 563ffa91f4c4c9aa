/*
 * Holds map work state as two separately written lists (int positions and MapItem beans) plus
 * level, exp, dailyExp and maxLayer, and serializes it through an OctetsStream as tagged fields.
 * The lists go first as fields 1 and 2 in list form, then the scalars as fields 3 to 6, pIndex as
 * field 62 and a closing 0 byte. unmarshal replaces both lists, fills whatever fields arrive and
 * skips unknown ids.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleMapWork : IBean
{
	public const int BEAN_TYPE = 641;
	public int pIndex;
	public List<int> mapItemsPos;
	public List<MapItem> mapItems;
	public int level;
	public int exp;
	public int dailyExp;
	public int maxLayer;

	public SyncRoleMapWork(ICollection<int> mapItemsPos, ICollection<MapItem> mapItems, int level, int exp, int dailyExp, int maxLayer)
	{
		this.mapItemsPos = new List<int>();
		if (mapItemsPos != null) this.mapItemsPos.AddRange(mapItemsPos);
		this.mapItems = new List<MapItem>();
		if (mapItems != null) this.mapItems.AddRange(mapItems);
		this.level = level;
		this.exp = exp;
		this.dailyExp = dailyExp;
		this.maxLayer = maxLayer;
	}

	public SyncRoleMapWork()
	{
		this.mapItemsPos = new List<int>();
		this.mapItems = new List<MapItem>();
	}

	public void reset()
	{
		mapItemsPos.Clear();
		mapItems.Clear();
		level = 0;
		exp = 0;
		dailyExp = 0;
		maxLayer = 0;
	}

	/// <summary>
	/// Copies b's entries into this object's own lists rather than sharing b's lists; pIndex is not
	/// copied.
	/// </summary>
	public void assign(ref SyncRoleMapWork b)
	{
		mapItemsPos.Clear();
		if (b.mapItemsPos != null) mapItemsPos.AddRange(b.mapItemsPos);
		mapItems.Clear();
		if (b.mapItems != null) mapItems.AddRange(b.mapItems);
		level = b.level;
		exp = b.exp;
		dailyExp = b.dailyExp;
		maxLayer = b.maxLayer;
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
		return 256;
	}

	public void init()
	{
		mapItemsPos = new List<int>();
		mapItems = new List<MapItem>();
	}

	public static SyncRoleMapWork create()
	{
		SyncRoleMapWork o = new SyncRoleMapWork();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if ((mapItemsPos != null) && (mapItemsPos.Count > 0))
		{
			os.marshal2(0x700); os.marshalUInt(mapItemsPos.Count);
			for (int i_ = 0, n_ = mapItemsPos.Count; i_ < n_; i_++) os.marshal(mapItemsPos[i_]);
		}
		if ((mapItems != null) && (mapItems.Count > 0))
		{
			// 0xB02 reads back as key 0x0B, which is field 2 with type 3, followed by sub byte
			// 0x02, the element kind that unmarshalBeanKV receives for each MapItem.
			os.marshal2(0xB02); os.marshalUInt(mapItems.Count);
			for (int i_ = 0, n_ = mapItems.Count; i_ < n_; i_++) os.marshal(mapItems[i_]);
		}
		if (level != 0) os.marshal1(12).marshal(level);
		if (exp != 0) os.marshal1(16).marshal(exp);
		if (dailyExp != 0) os.marshal1(20).marshal(dailyExp);
		// Tags 12, 16, 20 and 24 shift right by two to ids 3, 4, 5 and 6, the cases unmarshal
		// matches.
		if (maxLayer != 0) os.marshal1(24).marshal(maxLayer);
		if (pIndex != 0) os.marshal1(0xF8).marshal(pIndex);
		return os.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os)
	{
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
				mapItemsPos.Clear();
				// A list field that is not sent in list form (type 3) is skipped, which leaves
				// mapItemsPos empty after the Clear.
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					// A sub byte with any bit above the low three set is skipped whole; otherwise
					// its low three bits name the element kind.
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); mapItemsPos.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { mapItemsPos.Add(os.unmarshalIntKV(t_)); n_--; }
					}
				}
				break;
			}
			case 2:
			{
				mapItems.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						// Each element is decoded into a new MapItem from MapItem.create().
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); mapItems.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { mapItems.Add(os.unmarshalBeanKV(MapItem.create(), t_)); n_--; }
					}
				}
				break;
			}
			case 3: level = os.unmarshalInt(t_); break;
			case 4: exp = os.unmarshalInt(t_); break;
			case 5: dailyExp = os.unmarshalInt(t_); break;
			case 6: maxLayer = os.unmarshalInt(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
