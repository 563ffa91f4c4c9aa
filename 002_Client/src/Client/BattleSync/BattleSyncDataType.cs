namespace Client.BattleSync
{
    /// <summary>
    /// 待传输的数据类型
    ///		0: reserved for sport buff skill slots;
    ///		1: reserved for skill transfer index;
    ///		2: host player's HP;(computable)
    ///		3: reserved for host player's tranformation infomation;
    ///		4: monster's HP;
    ///		5: reserved for monster's state information;
    ///		6: reserved for the host monster information;
    ///		7: reserved for monster's transform infomation;
    ///		8: position;
    ///		9: reserved for path limit;
    ///		10: reserved for tranity;
    ///		11: reserved for mana;
    ///		12: reserved for rage or other resources;
    ///		13: reserved for buff or taunt list;
    ///		14: reserved for charge buff;
    ///		15: reserved for poison or burning state;
    ///		16: interactable character id;
    ///		17: reserved for host player's client transform id;
    ///		18: reserved for host monster's levels information;
    ///		19: reserved for monster's equip information;
    ///		20-31: reserved;
    ///		32: pet team id or order if have;
    ///		64: (buf pet or held pet or guy buf).
    /// 
    /// </summary>
    public enum BattleSyncDataType
    {
        /// <summary>
        /// 主玩家血量
        /// </summary>
        playerHP = 2,

        /// <summary>
        /// 怪物血量
        /// </summary>
        monsterHP = 4,

        /// <summary>
        /// 怪物位置
        /// </summary>
        position = 8,

        /// <summary>
        /// 场景中可交互对象
        /// </summary>
        interactableCharacterID = 16,

        /// <summary>
        /// 宠物队伍
        /// </summary>
        petTeam = 32,

        /// <summary>
        /// NPC化宠物、瞬时携带宠物、临时Buff角色等
        /// </summary>
        buffPet = 64,

        /// <summary>
        /// 玩家事件变更
        /// </summary>
        playerEvent = 128,

        /// <summary>
        /// Battle事件
        /// </summary>
        battleEvent = 256,

        /// <summary>
        /// 交易
        /// </summary>
        trade = 512,

        /// <summary>
        /// 释放主玩家技能
        /// </summary>
        castSkill = 1024,

        /// <summary>
        /// 关卡分段状态
        /// </summary>
        levelPhase = 2048,

        /// <summary>
        /// Each entry is a single power-of-two bit, so several data types can be combined in one
        /// mask; the next free bit is 262144.
        /// </summary>
        deadPetID = 4096,

        castPetCombineSkill = 8192,

        pitEvent = 16384,

        teammateRevive = 32768,

        mirrorPlayerEvent = 65536,

        /// <summary>
        /// This is bit 17 (1 &lt;&lt; 17); a new type needs the next unused power of two, not a
        /// sequential value.
        /// </summary>
        teammateGiveUpTrade = 131072,

        /// <summary>
        /// Every kind above, for a full resend.
        /// </summary>
        all = playerHP | monsterHP | position | interactableCharacterID | petTeam | buffPet | playerEvent | battleEvent
            | trade | castSkill | levelPhase | deadPetID | castPetCombineSkill | pitEvent | teammateRevive
            | mirrorPlayerEvent | teammateGiveUpTrade,
    }
}
