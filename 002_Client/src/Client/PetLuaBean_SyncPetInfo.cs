/*
 * Wraps a full pet sync message for Lua under SyncPetInfo. The constructor copies the master and
 * slave pet ids, the pet id and pet info lists, the piece id and piece lists, the equipment data,
 * the fish id, rest times, spells, pet groups with their spells and equipment, and the pet
 * version.
 */
using LanraRel.Bean;
using System.Collections.Generic;

namespace Client
{
    [Lua.Wrappable]
    public class PetLuaBean_SyncPetInfo : PetLuaBeanBase
    {
        public int ret;
        public int masterPetId;
        public int slavePetId;
        public List<int> petIds;
        public List<PetInfo> petInfos;
        public List<int> petPieceIds;
        public List<int> petPieces;
        /// <summary>
        /// Equipment arrives as two lists, with positions in petEquipPos and items in petEquipItem,
        /// and the constructor takes both as they are.
        /// </summary>
        public List<int> petEquipPos;
        public List<BagItem> petEquipItem;
        public int fishId;
        public int restTimes;
        public List<int> petSpells;
        public List<PetGroup> petGroups;
        public List<PetGroupSpell> petGroupSpells;
        public List<PetGroupEquip> petGroupEquips;
        public int petVersion;

        public PetLuaBean_SyncPetInfo(SyncPetInfo bean)
        {
            BeanEnum = PetLuaBeanEnum.SyncPetInfo;
            masterPetId = bean.masterPetId;
            slavePetId = bean.slavePetId;
            petIds = bean.petIds;
            petInfos = bean.petInfos;
            petPieceIds = bean.petPieceIds;
            petPieces = bean.petPieces;
            petEquipPos = bean.petEquipPos;
            petEquipItem = bean.petEquipItem;
            fishId = bean.fishId;
            restTimes = bean.restTimes;
            petSpells = bean.petSpells;
            petGroups = bean.petGroups;
            petGroupSpells = bean.petGroupSpells;
            petGroupEquips = bean.petGroupEquips;
            petVersion = bean.petVersion;

        }
    }
}
