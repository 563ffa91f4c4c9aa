/*
 * Holds a list of int spell ids, a list of Spell beans and an isAll flag, and encodes them as
 * OctetsStream tagged fields. The lists are fields 1 and 2 in list form, isAll is field 3 and
 * pIndex is field 62, followed by a 0 end byte. unmarshal gives both lists fresh instances,
 * decodes each Spell through Spell.create() and skips ids it does not know.
 */
using System.Collections.Generic;
using LanraRel.Bean;

namespace LanraRel.Bean
{
public class SyncRoleSpellBook : IBean
{
	public const int BEAN_TYPE = 661;
	public int pIndex;
	public List<int> spellsId;
	public List<Spell> spells;
	public bool isAll;

	public SyncRoleSpellBook(ICollection<int> spellsId, ICollection<Spell> spells, bool isAll)
	{
		this.spellsId = new List<int>();
		if (spellsId != null) this.spellsId.AddRange(spellsId);
		this.spells = new List<Spell>();
		if (spells != null) this.spells.AddRange(spells);
		this.isAll = isAll;
	}

	public SyncRoleSpellBook()
	{
		this.spellsId = new List<int>();
		this.spells = new List<Spell>();
	}

	public void reset()
	{
		spellsId.Clear();
		spells.Clear();
		isAll = false;
	}

	public void assign(ref SyncRoleSpellBook b)
	{
		spellsId.Clear();
		if (b.spellsId != null) spellsId.AddRange(b.spellsId);
		spells.Clear();
		if (b.spells != null) spells.AddRange(b.spells);
		isAll = b.isAll;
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
		spellsId = new List<int>();
		spells = new List<Spell>();
	}

	public static SyncRoleSpellBook create()
	{
		SyncRoleSpellBook o = new SyncRoleSpellBook();
		return o;
	}

	public OctetsStream marshal(OctetsStream os)
	{
		if ((spellsId != null) && (spellsId.Count > 0))
		{
			os.marshal2(0x700); os.marshalUInt(spellsId.Count);
			for (int i_ = 0, n_ = spellsId.Count; i_ < n_; i_++) os.marshal(spellsId[i_]);
		}
		if ((spells != null) && (spells.Count > 0))
		{
			os.marshal2(0xB02); os.marshalUInt(spells.Count);
			for (int i_ = 0, n_ = spells.Count; i_ < n_; i_++) os.marshal(spells[i_]);
		}
		// isAll is sent only when true, as tag 12 (field 3, type 0) and a single byte 1. False is
		// sent as nothing, which decodes as false on a fresh object.
		if (isAll) os.marshal1(12).marshal1(1);
		if (pIndex != 0) os.marshal1(0xF8).marshal(pIndex);
		return os.marshal1(0);
	}

	public OctetsStream unmarshal(OctetsStream os)
	{
		// Only the lists are replaced by init; isAll is untouched, so a reused object that was
		// true stays true when field 3 is absent.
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
				spellsId.Clear();
				// If the field arrives with a type other than 3, it is skipped and spellsId stays
				// empty.
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); spellsId.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { spellsId.Add(os.unmarshalIntKV(t_)); n_--; }
					}
				}
				break;
			}
			case 2:
			{
				spells.Clear();
				if (t_ != 3) os.unmarshalSkipVar(t_); else
				{
					t_ = os.unmarshalUInt1(); if ((t_ >> 3) != 0) os.unmarshalSkipVarSub(t_); else
					{
						t_ = t_ & 7; int n_ = os.unmarshalUInt(); spells.Capacity = ((n_< 0x10000) ? n_: 0x10000); while (n_ > 0) { spells.Add(os.unmarshalBeanKV(Spell.create(), t_)); n_--; }
					}
				}
				break;
			}
			// Any nonzero integer counts as true, so 1 and 5 both give true.
			case 3: isAll = (os.unmarshalInt(t_) != 0); break;
			case 0x3E: pIndex = os.unmarshalInt(t_); break;
			default: os.unmarshalSkipVar(t_); break;
			}
		}
	}
}
}
