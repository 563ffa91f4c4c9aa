/*
 * Gathers pet teams, pets, constellations, equipment and spells into one object for Lua. Each list
 * wrapper keeps a private List and offers only Add, Get, Count and Clear. Add ignores an entry the
 * list already Contains, and Get returns null when the index is at or past Count.
 * LuaOneTeamPetEquipInfo instead holds two fixed slots of position and item ids, read and written
 * by index.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Client
{
    /// <summary>
    /// Groups the master and slave pet ids, the fish id and one wrapper per kind of pet data; every
    /// reference field stays null until a caller assigns it.
    /// </summary>
    [Lua.Wrappable]
    public class LuaOtherRolePetInfo
    {
        public int masterPetId;
        public int slavePetId;
        public LuaPetTeamList petTeams;
        public LuaPetInfoList petInfos;
        public LuaPetConstellationList petConstellationInfos;
        public LuaPetEquipInfoList petEquipInfos;
        public LuaPetSpellInfoList petSpellInfos;
        public int fishId;
    }

    [Lua.Wrappable]
    public class LuaPetConstellationList
    {
        private List<ConstellationInfo> constellationInfos;
        public LuaPetConstellationList()
        {
            // The 3 is only an initial capacity; Add grows the list past three entries.
            constellationInfos = new List<ConstellationInfo>(3);
        }

        /// <summary>
        /// Adding the same constellation twice leaves one copy, and Contains relies on
        /// ConstellationInfo's equality to decide what counts as the same.
        /// </summary>
        public void Add(ConstellationInfo petConstellationInfo)
        {
            if (!constellationInfos.Contains(petConstellationInfo))
                constellationInfos.Add(petConstellationInfo);
        }

        /// <summary>
        /// Returns null rather than throwing when index is at or past Count, e.g. Get(3) on a
        /// three-entry list gives null.
        /// </summary>
        public ConstellationInfo Get(int index)
        {
            if (constellationInfos.Count > index)
                return constellationInfos[index];
            return null;
        }

        public int Count()
        {
            return constellationInfos.Count;
        }

        public void Clear()
        {
            constellationInfos.Clear();
        }
    }

    /// <summary>
    /// Keeps PetTeam entries under the same add-once and null-past-Count rules as the constellation
    /// wrapper.
    /// </summary>
    [Lua.Wrappable]
    public class LuaPetTeamList
    {
        private List<PetTeam> petTeams;

        public LuaPetTeamList()
        {
            petTeams = new List<PetTeam>();
        }

        public void Add(PetTeam petTeam)
        {
            if (!petTeams.Contains(petTeam))
                petTeams.Add(petTeam);
        }

        public PetTeam Get(int index)
        {
            if (petTeams.Count > index)
                return petTeams[index];
            return null;
        }

        public int Count()
        {
            return petTeams.Count;
        }

        public void Clear()
        {
            petTeams.Clear();
        }
    }

    [Lua.Wrappable]
    public class LuaPetInfoList
    {
        private List<LuaPetInfo> petInfos;

        public LuaPetInfoList()
        {
            petInfos = new List<LuaPetInfo>();
        }

        public void Add(LuaPetInfo luaPetInfo)
        {
            if (!petInfos.Contains(luaPetInfo))
                petInfos.Add(luaPetInfo);
        }

        public LuaPetInfo Get(int index)
        {
            if (petInfos.Count > index)
                return petInfos[index];
            return null;
        }

        public int Count()
        {
            return petInfos.Count;
        }

        public void Clear()
        {
            petInfos.Clear();
        }
    }

    /// <summary>
    /// Holds per-pet values as plain fields; the two lists start null until assigned.
    /// </summary>
    [Lua.Wrappable]
    public class LuaPetInfo
    {
        public int petId;
        public int level;
        public int exp;
        public int quality;
        public int gradation;
        public List<int> gradeFishes;

        public List<int> petSkillBookDeploys;

        public int petFightingCapacity;
    }

    /// <summary>
    /// Keeps one LuaOneTeamPetEquipInfo per team; the capacity of 3 is a starting size, not a
    /// limit.
    /// </summary>
    [Lua.Wrappable]
    public class LuaPetEquipInfoList
    {
        private List<LuaOneTeamPetEquipInfo> _luaOneTeamPetEquipInfos;

        public LuaPetEquipInfoList()
        {
            _luaOneTeamPetEquipInfos = new List<LuaOneTeamPetEquipInfo>(3);
        }

        public void Add(LuaOneTeamPetEquipInfo luaPetInfo)
        {
            if (!_luaOneTeamPetEquipInfos.Contains(luaPetInfo))
                _luaOneTeamPetEquipInfos.Add(luaPetInfo);
        }

        public LuaOneTeamPetEquipInfo Get(int index)
        {
            if (_luaOneTeamPetEquipInfos.Count > index)
                return _luaOneTeamPetEquipInfos[index];
            return null;
        }

        public int Count()
        {
            return _luaOneTeamPetEquipInfos.Count;
        }

        public void Clear()
        {
            _luaOneTeamPetEquipInfos.Clear();
        }
    }

    [Lua.Wrappable]
    public class LuaOneTeamPetEquipInfo
    {
        private List<int> _equipPoses;
        private List<int> _equipItems;

        /// <summary>
        /// Both lists are filled with two zeros so that slots 0 and 1 exist before any Set call;
        /// without this Count is zero and every Set would be ignored.
        /// </summary>
        public LuaOneTeamPetEquipInfo()
        {
            _equipPoses = new List<int>(2);
            _equipItems = new List<int>(2);
            for (int i = 0; i < 2; i++)
            {
                _equipPoses.Add(0);
                _equipItems.Add(0);
            }
        }

        /// <summary>
        /// Indices past 1 return 0, the same value an unset slot holds, so callers cannot tell an
        /// empty slot from an out-of-range one.
        /// </summary>
        public int GetEquipPose(int i)
        {
            if (_equipPoses.Count > i)
            {
                return _equipPoses[i];
            }
            return 0;
        }

        /// <summary>
        /// Writes only into slot 0 or 1; a larger index is dropped silently and the list stays at
        /// two entries.
        /// </summary>
        public void SetEquipPose(int i, int equipPose)
        {
            if (_equipPoses.Count > i)
            {
                _equipPoses[i] = equipPose;
            }
        }

        public int GetBagItem(int i)
        {
            if (_equipItems.Count > i)
            {
                return _equipItems[i];
            }
            return 0;
        }

        public void SetBagItem(int i, int bagItemId)
        {
            if (_equipItems.Count > i)
            {
                _equipItems[i] = bagItemId;
            }
        }
    }
}
