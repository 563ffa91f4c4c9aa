namespace Client.BattleSync
{
    public enum BattleSyncBeanEnum
    {
        /// <summary>
        /// 宿主玩家血量
        /// </summary>
        playerHP,

        /// <summary>
        /// 怪物血量
        /// </summary>
        monsterHP,

        /// <summary>
        /// 玩家坐标X
        /// </summary>
        positionX10000,

        /// <summary>
        /// 玩家坐标Y
        /// </summary>
        positionY10000,

        /// <summary>
        /// 玩家坐标Z
        /// </summary>
        positionZ10000,

        /// <summary>
        /// 与之交互的物件标识
        /// </summary>
        interactableCharacterID,

        /// <summary>
        /// 当前宠物队伍标识
        /// </summary>
        petTeamID,

        /// <summary>
        /// 当前宠物出场顺序
        /// </summary>
        petTeamOrder,

        /// <summary>
        /// 临时宠物Buff
        /// </summary>
        buffPet,

        /// <summary>
        /// 玩家事件
        /// </summary>
        playerEvent,

        /// <summary>
        /// 战斗事件
        /// </summary>
        battleEvent,

        /// <summary>
        /// Trade有物品
        /// </summary>
        tradeWant,

        /// <summary>
        /// Trade发送物品
        /// </summary>
        tradeSend,

        /// <summary>
        /// Trade事件
        /// </summary>
        tradeEvent,

        /// <summary>
        /// 死亡宠物
        /// </summary>
        petDead,

        /// <summary>
        /// 宠物连携技
        /// </summary>
        castPetCombineSkill,

        /// <summary>
        /// Implicit values continue the sequence; inserting a member anywhere above shifts every
        /// later code.
        /// </summary>
        pitEvent,

        /// <summary>
        /// Revive state is split across three entries, so all three are read together.
        /// </summary>
        teammateRevive_low,
        teammateRevive_high,
        teammateRevive_gs,

        mirrorPlayerEvent,

        teammateGiveUpEvent,

        /// <summary>
        /// 技能：
        /// 		0~ 1: reserved for computable buffer, so lsp(bubble transmission can work);
        /// 		2~11: jump-relative skill slot for host;
        /// 		12~15: sport buff skill slots for host, the sport skill trigger if et's cdMS is zero;
        /// 		16~24: reserved for monster;
        /// </summary>
        castSkillID_0 = 43,
        /// <summary>
        /// Each skill slot uses an ID entry followed by its OP entry, so slot n's ID is 43 + 2n and
        /// its OP is 44 + 2n; for example slot 9 gives 61 and 62.
        /// </summary>
        castSkillOP_0,

        castSkillID_1,
        castSkillOP_1,

        castSkillID_2,
        castSkillOP_2,

        castSkillID_3,
        castSkillOP_3,

        castSkillID_4,
        castSkillOP_4,

        castSkillID_5,
        castSkillOP_5,

        castSkillID_6,
        castSkillOP_6,

        castSkillID_7,
        castSkillOP_7,

        castSkillID_8,
        castSkillOP_8,

        castSkillID_9,
        castSkillOP_9,
    }
}
