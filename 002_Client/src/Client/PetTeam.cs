/*
 * Describes one trainer team: PetTeam names its master and slave pet ids, and PetTeamInfo keeps
 * the team's pet equipment and reaches its pet spells through the owning player's SpellShelf.
 * Equipment arrives as bag items, becomes equipped EquipItems and is stored in a fixed array
 * indexed from PetEquip1, with OnEquipChanged raised on each store or removal. The team id picks
 * the pair of shelf pet-spell slots that the team uses, and shelf spell changes are forwarded as
 * OnSpellChanged. The constructor subscribes to the shelf and Dispose unsubscribes, so each
 * instance must be disposed when dropped.
 */
using System;
using System.Collections.Generic;
using Client.Stock;
using Lua;
using Metadata;
using UnityEngine;

namespace Client
{
	/// <summary>
	/// 训兽师的三个队伍，队伍1、队伍2、队伍3
	/// </summary>
    [Wrappable]
	public class PetTeam
	{
	    public PetTeam()
	    {
	        
	    }

	    public int MasterPetId;
	    public int SlavePetId;
	}

    /// <summary>
    /// 训兽师的三个队伍，队伍1、队伍2、队伍3
    /// </summary>
    [Wrappable]
	public class PetTeamInfo
	{
        /// <summary>
        /// Requires playerInfo and its SpellShelf to be non-null. The shelf's delegate keeps a
        /// reference to this instance until Dispose removes it.
        /// </summary>
        public PetTeamInfo(int teamId, PlayerInfo playerInfo)
        {
            this._equipInfos = new PetEquipInfo[PetCfg.PetEquipLocNum];
            this._teamId = teamId;
            this._playerInfo = playerInfo;
            this._playerInfo.SpellShelf.onPetEquipSpellChanged += this._HandleonPetEquipSpellChanged;
        }

        /// <summary>
        /// After Dispose, GetSpell and GetSpellSkill return null and 0, and SetSpell and EquipSpell
        /// must not be called because they need _playerInfo.
        /// </summary>
        public void Dispose()
        {
            this._playerInfo.SpellShelf.onPetEquipSpellChanged -= this._HandleonPetEquipSpellChanged;
            this._playerInfo = null;
            this._onEquipChanged = null;
            this._onSpellChanged = null;
        }

        /// <summary>
        /// Builds a one-count bag item for a single equipment entry and stores it without extra
        /// data. A position or item id of 0 or below is ignored.
        /// </summary>
        public void SyncOtherRolePetEquip(int equipPos, int bagItemId)
        {
            if (equipPos > 0 && bagItemId > 0)
            {
                LanraRel.Bean.BagItem bagItem = LanraRel.Bean.BagItem.create();
                bagItem.itemId = bagItemId;
                bagItem.itemNum = 1;
                bagItem.newGet = false;
                bagItem.extra = null;
                this.ChangeEquip((EquipLocation)equipPos, bagItem, false);
            }
        }

        /// <summary>
        /// Only the two pet equipment locations are accepted, and the item id must create an
        /// EquipItem; otherwise nothing changes and no event fires. With real set to false, the
        /// extra data from the bag item is not used.
        /// </summary>
        public void ChangeEquip(EquipLocation location, LanraRel.Bean.BagItem bagItem, bool real=true)
	    {
	        if (location != EquipLocation.PetEquip1 && location != EquipLocation.PetEquip2)
	        {
	            return;
	        }
            Client.Stock.EquipItem equipItem = Client.Stock.StockItem.Create(bagItem.itemId) as Client.Stock.EquipItem;
	        if (equipItem == null)
	        {
	            return;
	        }
			equipItem.IsNewGet = bagItem.newGet;
			equipItem.SetPosition((int)location, Client.Stock.PositionType.Equiped);
			equipItem.SetCount(bagItem.itemNum);
			if (real) {
				equipItem.SetExtraData (bagItem.extra);
			} else {
				equipItem.SetExtraData ();
			}

	        PetEquipInfo equipInfo = new PetEquipInfo(equipItem, this._teamId);
	        this.ChangeEquip(location, equipInfo);
	    }

        public void ChangeEquip(EquipLocation location, PetEquipInfo equipInfo)
        {
            // PetEquip1 maps to index 0 and other locations map by their offset from it. An index
            // outside the array is ignored without firing the event.
            int index = (int)location - (int)EquipLocation.PetEquip1;
            if (index >= 0 && index < this._equipInfos.Length)
            {
                this._equipInfos[index] = equipInfo;
                if (this._onEquipChanged != null)
                {
                    this._onEquipChanged(this, location);
                }
            }
        }

        public void RemoveEquip(EquipLocation location)
        {
            int index = (int)location - (int)EquipLocation.PetEquip1;
            if (index >= 0 && index < this._equipInfos.Length)
            {
                // Stores the default value, whose item is null, so later reads of this slot get a
                // null EquipItem.
                this._equipInfos[index] = default(PetEquipInfo);
                if (this._onEquipChanged != null)
                {
                    this._onEquipChanged(this, location);
                }
            }
        }

        public PetEquipInfo GetEquip(EquipLocation location)
        {
            int index = (int)location - (int)EquipLocation.PetEquip1;
            return this.GetEquip(index);
        }

        /// <summary>
        /// An index outside the array yields the default value with a null item instead of
        /// throwing.
        /// </summary>
        public PetEquipInfo GetEquip(int index)
        {
            if (index >= 0 && index < this._equipInfos.Length)
            {
                return this._equipInfos[index];
            }
            return default(PetEquipInfo);
        }

        /// <summary>
        /// The accessors wrap a private delegate so that Dispose can drop every subscriber at once.
        /// </summary>
        public event Action<PetTeamInfo, EquipLocation> OnEquipChanged
        {
            add
            {
                this._onEquipChanged += value;
            }
            remove
            {
                this._onEquipChanged -= value;
            }
        }

        public event Action<PetTeamInfo, SpellShelf> OnSpellChanged
        {
            add
            {
                this._onSpellChanged += value;
            }
            remove
            {
                this._onSpellChanged -= value;
            }
        }

        /// <summary>
        /// Returns null for an empty slot or a location outside the array.
        /// </summary>
        public Client.Stock.EquipItem GetEquipItem_Lua(EquipLocation location) { return this.GetEquip(location).GetEquipItem(); }

	    public int TeamId
	    {
		    get
		    {
		        return _teamId;
		    }
	    }

        /// <summary>
        /// Returns zero to two spells, Slot1 first, skipping slots that have no spell.
        /// </summary>
        public List<Spell> GetSpells()
	    {
            List<Spell> spells = new List<Spell>() ;
            Spell master = this.GetSpell(PetSpellSlotType.Slot1);
            if (master != null)
            {
                spells.Add(master);
            }
            Spell slave = this.GetSpell(PetSpellSlotType.Slot2);
            if (slave != null)
            {
                spells.Add(slave);
            }
            return spells;
	    }

        public enum PetSpellSlotType
        {
            None,
            Slot1,
            Slot2,
            Count
        }

        /// <summary>
        /// Gives null when the player or shelf is unavailable; otherwise the shelf answers for the
        /// team's mapped slot.
        /// </summary>
        public Spell GetSpell(PetSpellSlotType petSpellSlotType)
        {
            if (this._playerInfo != null && this._playerInfo.SpellShelf != null)
            {
                SpellSlotType spellSlotType = this._GetSpellSlotType(petSpellSlotType);
                return this._playerInfo.SpellShelf.GetPetSpellBySlot(spellSlotType);
            }
            return null;
        }

	    /// <summary>
	    /// 设置训兽师技能
	    /// </summary>
	    public void SetSpell(int id, int count, int star)
	    {
	        this._playerInfo.SpellShelf.SetSpell(id, count, star, false);
	    }

	    public void EquipSpell(int id, int slot)
	    {
            this._playerInfo.SpellShelf.EquipPetSpell(id, (SpellSlotType)slot);
	    }

        /// <summary>
        /// Always returns two entries, Slot1 then Slot2, with 0 for either one when the player info
        /// is gone.
        /// </summary>
        public List<int> GetSpellSkills()
	    {
	        List<int> spellskills = new List<int>();
	        int skill1 = this.GetSpellSkill(PetSpellSlotType.Slot1);
            int skill2 = this.GetSpellSkill(PetSpellSlotType.Slot2);
            spellskills.Add(skill1);
            spellskills.Add(skill2);
            return spellskills;
	    }

	    public int GetSpellSkill(PetSpellSlotType petSpellSlotType)
	    {
	        if (this._playerInfo != null && this._playerInfo.SpellShelf != null)
	        {
	            SpellSlotType spellSlotType = this._GetSpellSlotType(petSpellSlotType);
                return this._playerInfo.SpellShelf.GetSpellSkill(spellSlotType, true);
	        }
	        return 0;
	    }

	    #region Called From Internal Code

	    /// <summary>
	    /// Team 0 uses PetSpell1 and PetSpell2, team 1 uses PetSpell3 and PetSpell4, and team 2
	    /// uses PetSpell5 and PetSpell6. Any value other than Slot1, including None and Count,
	    /// takes the team's second slot, and any other team id gives None.
	    /// </summary>
	    private SpellSlotType _GetSpellSlotType(PetSpellSlotType petSpellSlot)
	    {
	        switch (this._teamId)
	        {
                case 0:
                    return petSpellSlot == PetSpellSlotType.Slot1 ? SpellSlotType.PetSpell1 : SpellSlotType.PetSpell2;
                case 1:
                    return petSpellSlot == PetSpellSlotType.Slot1 ? SpellSlotType.PetSpell3 : SpellSlotType.PetSpell4;
                case 2:
                    return petSpellSlot == PetSpellSlotType.Slot1 ? SpellSlotType.PetSpell5 : SpellSlotType.PetSpell6;
                default :
                    return SpellSlotType.None;
	        }
	    }

	    /// <summary>
	    /// Every PetTeamInfo on the shelf receives each pet spell change, whichever team's slot was
	    /// affected.
	    /// </summary>
	    private void _HandleonPetEquipSpellChanged(SpellShelf obj)
	    {
            if (this._onSpellChanged != null)
            {
                this._onSpellChanged.Invoke(this, obj);
            }
	    }
	    #endregion

	    #region Event
	    private Action<PetTeamInfo, EquipLocation> _onEquipChanged;
	    private Action<PetTeamInfo, SpellShelf> _onSpellChanged;
        #endregion

	    private int _teamId;
	    /// <summary>
	    /// Sized to PetEquipLocNum; entries hold the default value with a null item until equipped.
	    /// </summary>
	    private readonly PetEquipInfo[] _equipInfos;
	    private PlayerInfo _playerInfo;
	}

}
