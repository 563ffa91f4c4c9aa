/*
 * Keeps a table of Pet characters keyed by character ID, with six host-pet slots that Init creates
 * once and registers in the same table as any other pet. CreatePet and DestroyPet add and remove
 * entries. Tick advances each pet that is not destroyed, walking a snapshot of the table. Init
 * must run before GetHostPet, IsHostPet or GetHostPetUnitId, because those read arrays that Init
 * allocates. Dispose destroys every pet in the table and clears it, which lets a later Init
 * rebuild the host slots.
 */
using System;
using System.Collections.Generic;
using Unique.Collections;
using UnityEngine;
using Unique;

namespace Client.Character
{
    [Lua.Wrappable]
    public abstract class PetManager : IDisposable, ITickable
    {
        /// <summary>
        /// Only derived classes can set this, because the constructor is protected and the class is
        /// abstract.
        /// </summary>
        public static PetManager Instance { get; protected set; }
        /// <summary>
        /// Host pet character IDs by slot 0 to 5; slot i belongs to pet index i+1.
        /// </summary>
        private int[] _hostPetCharacterIds;
        private HostPet[] _hostPets;
        private readonly CharacterTable _pets;
        /// <summary>
        /// Snapshot buffer that is reused; it is passed by ref to GetSnapshot on each tick.
        /// </summary>
        private CharacterTable.Snapshot _tickingPets;
        /// <summary>
        /// Stops Init from running twice and makes Dispose do nothing before Init.
        /// </summary>
        private bool _init = false;

        public int[] HostPetCharacterIds
        {
            get { return _hostPetCharacterIds; }
        }

        protected PetManager()
        {
            _pets = new CharacterTable(0x08);
        }

        public void Init()
        {
            if (!_init)
            {
                // Six slots, matching the six unit IDs that PetUnitTools.GetHostPetUnitId can
                // return.
                int petMaxCount = 0x06;
                _hostPetCharacterIds = new int[petMaxCount];
                _hostPets = new HostPet[petMaxCount];

                for (int i = 0; i < petMaxCount; i++)
                {
                    // Slot i passes pet index i+1 because PetUnitTools.GetHostPetUnitId is
                    // 1-based. The unit ID it returns is mapped to a character ID for a local-pet
                    // unit.
                    _hostPetCharacterIds[i] = StageUnits.ClientStageUnitManager.GetCharacterID((int) GameUnitType.EGUT_LOCALPET, PetUnitTools.GetHostPetUnitId(i + 1));

                    _hostPets[i] = new HostPet();
                    // Host pets share the table, so HasPet, GetPet, Tick and Dispose treat them
                    // like any other pet.
                    AddPet(_hostPetCharacterIds[i], _hostPets[i]);
                }

                _init = true;
            }
        }

        public void Dispose()
        {
            _Dispose();
        }

        public HostPet GetHostPet(int petIndex = 0)
        {
            if (petIndex >= 0 && petIndex < _hostPets.Length)
                return _hostPets[petIndex];

            return null;
        }

        public bool IsPet(int id)
        {
            return HasPet(id);
        }

        public bool HasPet(int id)
        {
            return _HasPet(id);
        }

        public Pet GetPet(int id)
        {
            return _GetPet(id);
        }

        internal CharacterTable.ValueList GetAllPets()
        {
            return _pets.Values;
        }

        public Pet CreatePet(int id)
        {
            // An existing Pet is returned unchanged. An entry under this id that is not a Pet
            // makes _GetPet return null, and the indexer in AddPet then overwrites that entry.
            Pet pet = _GetPet(id);
            if (pet != null) return pet;
            pet = new Pet();
            AddPet(id, pet);
            return pet;
        }

        public bool DestroyPet(int id, Action<Pet> onRemoved = null)
        {
            Pet pet = _GetPet(id);
            if (pet != null)
            {
                // The callback runs before Destroy and before removal, so it sees the pet still
                // registered.
                if (onRemoved != null)
                    onRemoved(pet);
                pet.Destroy();
                RemovePet(id);
                return true;
            }

            return false;
        }

        public void Tick(float deltaTime)
        {
            // The loop reads the snapshot taken below, not the table itself, up to the count read
            // here.
            int count = _pets.Count;
            if (count > 0)
            {
                _pets.GetSnapshot(ref _tickingPets);
                for (int i = 0; i < count; i++)
                {
                    Pet pet = _tickingPets[i] as Pet;
                    // Destroyed pets are skipped but stay in the table until RemovePet removes
                    // them.
                    if (pet.IsDestroyed == false)
                        pet.Tick(deltaTime);
                }
            }
        }

        public void AddPet(int id, Pet pet)
        {
            if (pet == null) return;
            // The ID is set from the key so the two match; an existing entry with the same id is
            // replaced.
            pet.ID = id;
            _pets[id] = pet;
        }

        public void RemovePet(int id)
        {
            _pets.Remove(id);
        }

        private void _Dispose()
        {
            if (_init)
            {
                int count = _pets.Count;
                if (count > 0)
                {
                    CharacterTable.ValueList list = _pets.Values;
                    // Host pets are destroyed here too, before the table is cleared.
                    list.ForEach((pet) => pet.Destroy());
                    _pets.Clear();
                }
                // Resetting the flag lets Init run again, which allocates fresh host arrays and
                // new HostPet objects.
                _init = false;
            }

        }

        private bool _HasPet(int id)
        {
            return _pets.ContainsKey(id);
        }

        private Pet _GetPet(int id)
        {
            Character character;
            _pets.TryGetValue(id, out character);
            // The cast gives null both when the id is absent and when the entry is a Character
            // that is not a Pet.
            return character as Pet;
        }
        
        public  bool IsHostPet(int characterId)
        {
            for(int i =0 ;i< _hostPetCharacterIds.Length; i ++)
            {
                if (_hostPetCharacterIds[i] == characterId)
                    return true;
            }

            return false;
        }

        public int GetHostPetUnitId(int petIndex)
        {
            // petIndex is 1-based: 1 reads slot 0, and 0 or 7 return -1. The value returned is the
            // host pet's character ID.
            int slot = petIndex - 1;
            if(slot >=0 && slot < _hostPetCharacterIds.Length)
                return _hostPetCharacterIds[slot];
            return -1;
        }
    }
}
