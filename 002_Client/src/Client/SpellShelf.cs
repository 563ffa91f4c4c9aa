/*
 * Keeps the client's spells in three forms: a map from ID to Spell, lists of the same Spell
 * objects grouped by SpellType, and one slot array each for the player and the pet. The equip
 * state itself lives on each Spell, in Slot and EquipType. The slot arrays are a cache that the
 * Equip and UnEquip methods read but never write. Only RebuildPlayerSlots and RebuildPetSlots
 * refresh that cache from the Spell fields and raise the change events. Slot lookups,
 * IsEquipedSpell and GetSpellSkill therefore see a single equip or decompose call only after a
 * rebuild.
 */
namespace Client
{
    using System;
    using System.Collections.Generic;
    using Metadata;
    using LuaInterface;

    /// <summary>
    /// The slot arrays are indexed directly by (int)SpellSlotType, so each is one entry longer than
    /// its count: the player array has length 4 and takes slot values above None up to 3.
    /// </summary>
    [Lua.Wrappable]
    public class SpellShelf
    {
        /// <summary>
        /// These are read only in the constructor, so changing them later does not resize the
        /// arrays of shelves that already exist.
        /// </summary>
        public static int MaxPlayerSlotCount = 0x3;
        public static int MaxPetSlotCount = 0x6;
        /// <summary>
        /// Holds no null values: SetSpell stores a spell only after building it from a template,
        /// and DecomposeSpell removes the key.
        /// </summary>
        private Dictionary<int, Spell> _spells;
        /// <summary>
        /// The lists share their Spell objects with _spells. A type gets its list when its first
        /// spell is added, and the list stays, possibly empty, after its spells are decomposed.
        /// </summary>
        private Dictionary<SpellType, List<Spell>> _classifiedSpells;
        private Spell[] _playerSlots;
        private Spell[] _petSlots;

        public SpellShelf()
        {
            _spells = new Dictionary<int, Spell>();
            _classifiedSpells = new Dictionary<SpellType, List<Spell>>();
            _playerSlots = new Spell[MaxPlayerSlotCount + 1];
            _petSlots = new Spell[MaxPetSlotCount + 1];
        }

        /// <summary>
        /// Raised only from RebuildPlayerSlots and RebuildPetSlots, on every rebuild whether or not
        /// a slot changed.
        /// </summary>
        public event Action<SpellShelf> onPlayerEquipSpellChanged;
        public event Action<SpellShelf> onPetEquipSpellChanged;

        //
        // public interfaces
        //
        public int GetSpellCount()
        {
            return _spells.Count;
        }

        public int[] GetSpellIDs()
        {
            int[] spellIDs = new int[_spells.Count];
            // The array is a snapshot of the keys in dictionary order, so decomposing spells while
            // walking it does not disturb the loop.
            _spells.Keys.CopyTo(spellIDs, 0);
            return spellIDs;
        }

        /// <summary>
        /// Reads the slot caches, so the answer reflects the last rebuild, not the current Spell
        /// fields.
        /// </summary>
        public bool IsEquipedSpell(int id)
        {
            for (int i = 0; i < _playerSlots.Length; i++)
            {
                Spell spell = _playerSlots[i];
                if (spell != null && spell.ID == id)
                    return true;
            }

            for (int i = 0; i < _petSlots.Length; i++)
            {
                Spell spell = _petSlots[i];
                if (spell != null && spell.ID == id)
                    return true;
            }

            return false;
        }

        public Spell GetSpellByID(int id)
        {
            if (_spells.ContainsKey(id))
                return _spells[id];

            return null;
        }

        public Spell GetPlayerSpellBySlot(SpellSlotType slot)
        {
            // Out-of-range slots, None included, give null instead of throwing; slot value 4 fails
            // the check against the player array length of 4.
            if (slot > SpellSlotType.None && (int)slot < _playerSlots.Length)
                return _playerSlots[(int)slot];

            return null;
        }

        public Spell GetPetSpellBySlot(SpellSlotType slot)
        {
            if (slot > SpellSlotType.None && (int)slot < _petSlots.Length)
                return _petSlots[(int)slot];

            return null;
        }

        /// <summary>
        /// Returns the shelf's own list, so a caller that changes it changes the shelf; null means
        /// no spell of this type was ever added.
        /// </summary>
        public List<Spell> GetSpellsByType(SpellType type)
        {
            if (_classifiedSpells.ContainsKey(type))
                return _classifiedSpells[type];

            return null;
        }

        /// <summary>
        /// Counts the spells flagged IsNewGet in that type's list; a type with no list gives 0.
        /// </summary>
        public int GetNewGetCountByType(SpellType type)
        {
            int count = 0;
            List<Spell> spells = GetSpellsByType(type);
            if(spells != null)
            {
                for(int i = 0 ; i < spells.Count; i++)
                {
                    if (spells[i] == null)
                        continue; 
                    if(spells[i].IsNewGet)
                    {
                        count ++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// On first sight of an ID, builds the spell from its SpellBasicPropertyTemplate and files
        /// it in both indexes; an ID with no template gives null and stores nothing. Count, Star
        /// and IsNewGet are always overwritten, so a call that leaves out newGet clears the flag on
        /// an existing spell.
        /// </summary>
        public Spell SetSpell(int id, int count, int star, bool newGet = false)
        {
            var spell = GetSpellByID(id);
            if (spell == null)
            {
                var template = MetadataManager.Instance.GetTemplate<SpellBasicPropertyTemplate>(id);
                if (template != null)
                {
                    spell = new Spell(template);

                    _spells[spell.ID] = spell;
                    var type = (SpellType)template.spell_type;
                    if (!_classifiedSpells.ContainsKey(type))
                        _classifiedSpells[type] = new List<Spell>();

                    _classifiedSpells[type].Add(spell);
                }
            }

            if (spell != null)
            {
                spell.Count = count;
                spell.Star = star;
                spell.IsNewGet = newGet;
            }

            return spell;
        }

        /// <summary>
        /// Removes the spell from both indexes but not from the slot caches. An equipped spell
        /// stays cached until the next rebuild, which drops it because it is no longer in _spells.
        /// Unknown IDs are ignored.
        /// </summary>
        public void DecomposeSpell(int id)
        {
            var spell = GetSpellByID(id);

            if (spell != null)
            {
                var type = spell.Type;
                if (!_classifiedSpells.ContainsKey(type))
                    _classifiedSpells[type] = new List<Spell>();

                _classifiedSpells[type].Remove(spell);
                _spells[id] = null;
                _spells.Remove(id);
            }
        }

        /// <summary>
        /// Lua numbers arrive boxed as double, so each value is unboxed to double before the int
        /// cast; 12.0 becomes ID 12. A value that is not a boxed double makes the cast throw.
        /// </summary>
        public void DecomposeSpellsForLua(LuaTable ids)
        {
            if (ids != null)
            {
                foreach (var id in ids.Values)
                {
                    DecomposeSpell((int)((double)id));
                }
            }
        }

        /// <summary>
        /// Returns the passive skill of the spell cached in that slot, using the pet or the role
        /// variant; an empty or out-of-range slot gives 0.
        /// </summary>
        public int GetSpellSkill(SpellSlotType slot, bool isPet=false)
        {
            if(isPet)
            {
                if (slot > SpellSlotType.None && (int)slot < _petSlots.Length)
                {
                    var spell = _petSlots[(int)slot];
                    if (spell != null)
                        return spell.GetPassiveSkillForPet();
                }
            }
            else
            {
                if (slot > SpellSlotType.None && (int)slot < _playerSlots.Length)
                {
                    var spell = _playerSlots[(int)slot];
                    if (spell != null)
                        return spell.GetPassiveSkillForRole();  
                }
            }

            return 0;
        }

        //
        // actions
        //
        public bool EquipPlayerSpell(int id, SpellSlotType dstSlot)
        {
            var spell = GetSpellByID(id);

            if (spell != null)
            {
                var srcSlot = spell.Slot;

                if (srcSlot == dstSlot && spell.EquipType == SpellEquipType.Player)
                    return true;

                if (dstSlot > SpellSlotType.None && (int)dstSlot < _playerSlots.Length)
                {
                    spell.Slot = dstSlot;
                    spell.EquipType = SpellEquipType.Player;

                    var equipedSpell = GetPlayerSpellBySlot(dstSlot);
                    if (equipedSpell != null)
                    {
                        equipedSpell.Slot = SpellSlotType.None;
                        equipedSpell.EquipType = SpellEquipType.None;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// List position i goes to slot i + 1, so the first ID lands in slot 1. IDs past the slot
        /// count, or unknown IDs, are skipped without notice. Spells that were player-equipped
        /// before are unequipped first, so the list alone decides the player slots.
        /// </summary>
        public void EquipPlayerSpells(List<int> spells)
        {
            // Because the Spell fields are reset and the cache emptied first, the loop finds no
            // occupant to evict. With [11, 12, 13, 14], spells 11 to 13 take slots 1 to 3, and 14
            // is rejected because slot 4 is not below the length 4. A repeated ID ends in the slot
            // of its last position.
            _UnequipAll(SpellEquipType.Player);
            ClearPlayerSlots();

            if (spells != null && spells.Count > 0)
            {
                for (int i = 0; i < spells.Count; i++)
                {
                    EquipPlayerSpell(spells[i], (SpellSlotType)(i + 1));
                }
            }

            // Fills the player cache from the new fields and raises onPlayerEquipSpellChanged. The
            // pet cache is not rebuilt here.
            RebuildPlayerSlots();
        }

        /// <summary>
        /// The pet side of EquipPlayerSpells: the list alone decides the pet slots.
        /// </summary>
        public void EquipPetSpells(List<int> spells)
        {
            _UnequipAll(SpellEquipType.Pet);
            ClearPetSlots();

            if (spells != null && spells.Count > 0)
            {
                for (int i = 0; i < spells.Count; i++)
                {
                    // List positions 0 to 5 land in pet slots 1 to 6; position 6 would ask for
                    // slot 7, which fails the length check of 7.
                    EquipPetSpell(spells[i], (SpellSlotType)(i + 1));
                }
            }

            RebuildPetSlots();
        }

        /// <summary>
        /// Resets every spell of the given equip kind and leaves the other kind alone. Only Spell
        /// fields change, so the dictionary itself is not modified during the loop.
        /// </summary>
        private void _UnequipAll(SpellEquipType type)
        {
            foreach (var kv in _spells)
            {
                if (kv.Value.EquipType == type)
                {
                    kv.Value.Slot = SpellSlotType.None;
                    kv.Value.EquipType = SpellEquipType.None;
                }
            }
        }
        public bool EquipPetSpell(int id, SpellSlotType dstSlot)
        {
            var spell = GetSpellByID(id);

            if (spell != null)
            {
                var srcSlot = spell.Slot;

                if (srcSlot == dstSlot && spell.EquipType == SpellEquipType.Pet)
                    return true;

                if (dstSlot > SpellSlotType.None && (int)dstSlot < _petSlots.Length)
                {
                    spell.Slot = dstSlot;
                    spell.EquipType = SpellEquipType.Pet;

                    var equipedSpell = GetPetSpellBySlot(dstSlot);
                    if (equipedSpell != null)
                    {
                        equipedSpell.Slot = SpellSlotType.None;
                        equipedSpell.EquipType = SpellEquipType.None;
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds the spell through the cache, so a slot filled since the last rebuild reads as
        /// empty and returns false. The cache entry stays until RebuildPlayerSlots.
        /// </summary>
        public bool UnEquipPlayerSpell(SpellSlotType slot)
        {
            var equipedSpell = GetPlayerSpellBySlot(slot);
            if (equipedSpell != null)
            {
                equipedSpell.Slot = SpellSlotType.None;
                equipedSpell.EquipType = SpellEquipType.None;

                return true;
            }

            return false;
        }

        public bool UnEquipPetSpell(SpellSlotType slot)
        {
            var equipedSpell = GetPetSpellBySlot(slot);
            if (equipedSpell != null)
            {
                equipedSpell.Slot = SpellSlotType.None;
                equipedSpell.EquipType = SpellEquipType.None;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Empties only the cache and keeps the Spell fields, so a later RebuildPlayerSlots
        /// restores the same layout.
        /// </summary>
        public void ClearPlayerSlots()
        {
            for (int i = 0; i < _playerSlots.Length; i++)
                _playerSlots[i] = null;
        }

        public void ClearPetSlots()
        {
            for (int i = 0; i < _petSlots.Length; i++)
                _petSlots[i] = null;
        }

        /// <summary>
        /// If two spells claim the same player slot, the one enumerated later from _spells takes
        /// the entry.
        /// </summary>
        public void RebuildPlayerSlots()
        {
            ClearPlayerSlots();

            foreach (var kv in _spells)
            {
                var spell = kv.Value;
                if (spell.Slot > SpellSlotType.None && (int)spell.Slot < _playerSlots.Length && spell.EquipType == SpellEquipType.Player)
                    _playerSlots[(int)spell.Slot] = spell;
            }

            if (onPlayerEquipSpellChanged != null)
                onPlayerEquipSpellChanged(this);
        }

        public void RebuildPetSlots()
        {
            ClearPetSlots();

            foreach (var kv in _spells)
            {
                var spell = kv.Value;
                if (spell.Slot > SpellSlotType.None && (int)spell.Slot < _petSlots.Length && spell.EquipType == SpellEquipType.Pet)
                    _petSlots[(int)spell.Slot] = spell;
            }

            if (onPetEquipSpellChanged != null)
                onPetEquipSpellChanged(this);
        }

        /// <summary>
        /// Drops every spell and empties both caches without raising either change event.
        /// </summary>
        public void Clear()
        {
            _spells.Clear();
            _classifiedSpells.Clear();
            ClearPlayerSlots();
            ClearPetSlots();
        }

        //
        // synchronize spells
        //
        public void CopyFrom(SpellShelf src)
        {
            // After clearing, SetSpell builds new Spell objects from templates, so this shelf
            // shares no Spell instances with src.
            Clear();

            var buffIDs = src.GetSpellIDs();
            if (buffIDs != null)
            {
                for (int i = 0; i < buffIDs.Length; i++)
                {
                    var srcSpell = src.GetSpellByID(buffIDs[i]);
                    if (srcSpell != null)
                    {
                        var dstSpell = SetSpell(srcSpell.ID, srcSpell.Count, srcSpell.Star, srcSpell.IsNewGet);

                        // With the default MaxPetSlotCount of 6, 7 is the pet array length, so
                        // this bound covers both kinds; EquipPlayerSpell then rejects slots past
                        // the player range.
                        if (srcSpell.Slot > SpellSlotType.None && (int)srcSpell.Slot < 7)
                        {
                            if (srcSpell.EquipType == SpellEquipType.Player)
                                EquipPlayerSpell(dstSpell.ID, srcSpell.Slot);
                            else if (srcSpell.EquipType == SpellEquipType.Pet)
                                EquipPetSpell(dstSpell.ID, srcSpell.Slot);
                        }
                    }
                }
            }

            // Both caches were empty during the loop, so the equip calls evicted nothing. These
            // rebuilds fill the caches from the copied fields and raise both events.
            RebuildPlayerSlots();
            RebuildPetSlots();
        }
    }
}
