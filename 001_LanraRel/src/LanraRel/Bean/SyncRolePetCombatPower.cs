/*
 * Holds a list of int pet ids, a list of long combat powers and a petVersion, and converts them to
 * and from OctetsStream tagged fields. The two lists are written and read separately as fields 1
 * and 2, and nothing here ties one to the other or checks that their lengths match. petVersion is
 * field 10 and pIndex is field 62, followed by the 0 end byte.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRolePetCombatPower : IBean
{
	public const int BEAN_TYPE = 1137;
	public int pIndex;
	public List<int> petIds;
	public List<long> combatPowers;
	public int petVersion;

	/// <summary>
	/// Null arguments give empty lists; non-null ones are copied, so the new object does not share
	/// them.
	/// </summary>
	public SyncRolePetCombatPower(ICollection<int> petIds, ICollection<long> combatPowers, int petVersion)
	{
		this.petIds = new List<int>();
		if (petIds != null) this.petIds.AddRange(petIds);
		this.combatPowers = new List<long>();
		if (combatPowers != null) this.combatPowers.AddRange(combatPowers);
		this.petVersion = petVersion;
	}

	public SyncRolePetCombatPower()
	{
		this.petIds = new List<int>();
		this.combatPowers = new List<long>();
	}

	public void reset()
	{
		petIds.Clear();
		combatPowers.Clear();
		petVersion = 0;
	}

	public void assign(ref SyncRolePetCombatPower b)
	{
		petIds.Clear();
		if (b.petIds != null) petIds.AddRange(b.petIds);
		combatPowers.Clear();
		if (b.combatPowers != null) combatPowers.AddRange(b.combatPowers);
		petVersion = b.petVersion;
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
		petIds = new List<int>();
		combatPowers = new List<long>();
	}

	public static SyncRolePetCombatPower create()
	{
		SyncRolePetCombatPower o = new SyncRolePetCombatPower();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if ((petIds != null) && (petIds.Count > 0))
		{
			os.marshal2(0x700); os.marshalUInt(petIds.Count);
			for (int i_ = 0, n_ = petIds.Count; i_ < n_; i_++) os.marshal(petIds[i_]);
		}
		if ((combatPowers != null) && (combatPowers.Count > 0))
		{
			// 0xB00 is field 2, type 3, with sub byte 0x00: element kind 0, the same kind the int
			// list uses, and the one unmarshalLongKV gets back.
			os.marshal2(0xB00); os.marshalUInt(combatPowers.Count);
			for (int i_ = 0, n_ = combatPowers.Count; i_ < n_; i_++) os.marshal(combatPowers[i_]);
		}
		// Tag 40 is field 10 (40 >> 2 = 10) with type 0, matching case 10 below.
		if (petVersion != 0) os.marshal1(40).marshal(petVersion);
		if (pIndex != 0) os.marshal1(0xF8).marshal(pIndex);
		return os.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os)
	{
		// init gives fresh lists but does not clear petVersion or pIndex, so if the stream omits
		// them the object keeps its earlier values.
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
				petIds.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); petIds.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { petIds.Add(os.unmarshalIntKV(t_)); n_--; }
					}
				}
				break;
			}
			case 2:
			{
				combatPowers.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						// A count of 200 reserves 200 slots, while a count of 100,000 reserves
						// 65,536 and the list grows past that while reading.
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); combatPowers.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { combatPowers.Add(os.unmarshalLongKV(t_)); n_--; }
					}
				}
				break;
			}
			case 10: petVersion = os.unmarshalInt(t_); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
