/*
 * Holds a list of int token ids and a list of long token values and serializes them through an
 * OctetsStream as fields 1 and 2 in list form, followed by pIndex as field 62 and a 0 end byte.
 * The lists travel independently, and nothing here pairs them or checks that their counts match.
 * unmarshal gives each list a fresh instance and skips unknown ids.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleTokenMoney : IBean
{
	public const int BEAN_TYPE = 70;
	public int pIndex;
	public List<int> tokenIds;
	public List<long> tokenValues;

	public SyncRoleTokenMoney(ICollection<int> tokenIds, ICollection<long> tokenValues)
	{
		this.tokenIds = new List<int>();
		if (tokenIds != null) this.tokenIds.AddRange(tokenIds);
		this.tokenValues = new List<long>();
		if (tokenValues != null) this.tokenValues.AddRange(tokenValues);
	}

	public SyncRoleTokenMoney()
	{
		this.tokenIds = new List<int>();
		this.tokenValues = new List<long>();
	}

	public void reset()
	{
		tokenIds.Clear();
		tokenValues.Clear();
	}

	/// <summary>
	/// Copies b's entries into this object's lists; pIndex is not copied.
	/// </summary>
	public void assign(ref SyncRoleTokenMoney b)
	{
		tokenIds.Clear();
		if (b.tokenIds != null) tokenIds.AddRange(b.tokenIds);
		tokenValues.Clear();
		if (b.tokenValues != null) tokenValues.AddRange(b.tokenValues);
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
		tokenIds = new List<int>();
		tokenValues = new List<long>();
	}

	public static SyncRoleTokenMoney create()
	{
		SyncRoleTokenMoney o = new SyncRoleTokenMoney();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if ((tokenIds != null) && (tokenIds.Count > 0))
		{
			// An empty or null list writes nothing, and unmarshal then leaves that list empty.
			os.marshal2(0x700); os.marshalUInt(tokenIds.Count);
			for (int i_ = 0, n_ = tokenIds.Count; i_ < n_; i_++) os.marshal(tokenIds[i_]);
		}
		if ((tokenValues != null) && (tokenValues.Count > 0))
		{
			// 0xB00 reads back as key 0x0B (field 2, type 3) and sub byte 0x00, whose low three
			// bits give unmarshalLongKV element kind 0.
			os.marshal2(0xB00); os.marshalUInt(tokenValues.Count);
			for (int i_ = 0, n_ = tokenValues.Count; i_ < n_; i_++) os.marshal(tokenValues[i_]);
		}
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
				tokenIds.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); tokenIds.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { tokenIds.Add(os.unmarshalIntKV(t_)); n_--; }
					}
				}
				break;
			}
			case 2:
			{
				tokenValues.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					// Any bit above the low three in the sub byte sends the whole field to
					// unmarshalSkipVarSub.
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						// The 0x10000 cap applies only to pre-allocation: a count of 70,000
						// reserves 65,536 slots and still adds all 70,000 values.
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); tokenValues.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { tokenValues.Add(os.unmarshalLongKV(t_)); n_--; }
					}
				}
				break;
			}
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
