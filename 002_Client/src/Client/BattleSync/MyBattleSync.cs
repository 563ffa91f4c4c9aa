/*
 * Keeps battle-sync state for one role and turns it into key/value entries for a
 * TeamUpdateStageInfo. AIPlayerRemainingData stores pending values along with a bit mask of
 * BattleSyncDataType flags that marks which values must go out. FillBean appends each flagged
 * value to the bean's parallel infoKeys/infoValues lists, and it never clears a flag, so callers
 * clear flags with ClearNeedSync. The Sync* structs copy one kind of event out of such a record
 * through their ref constructors. Their IsVaild (ToArray for skills) filters out the empty value
 * that their roleID-only constructor sets.
 */
using System.Collections.Generic;
using LanraRel.Bean;
using UnityEngine;

namespace Client.BattleSync
{
    /// <summary>
    /// 释放技能
    /// </summary>
    public struct SyncCastSkill
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public SyncRoleID roleID;
        /// <summary>
        /// The slots are fixed fields rather than a list. A slot that is not filled stays
        /// default(SkillOP), and ToArray includes a slot only when its IsVaild returns true.
        /// </summary>
        public SkillOP skill_0;
        public SkillOP skill_1;
        public SkillOP skill_2;
        public SkillOP skill_3;
        public SkillOP skill_4;
        public SkillOP skill_5;
        public SkillOP skill_6;
        public SkillOP skill_7;
        public SkillOP skill_8;
        public SkillOP skill_9;

        /// <summary>
        /// : this() zeroes every skill slot before roleID is assigned.
        /// </summary>
        public SyncCastSkill(SyncRoleID roleID) : this()
        {
            this.roleID = roleID;
        }

        /// <summary>
        /// Takes the first ten stored skills into slots 0 to 9; the entry's list is left as it is.
        /// </summary>
        public SyncCastSkill(ref AIPlayerRemainingData data) : this(data.roleID)
        {
            // With 3 stored skills, slots 0-2 get skills[0..2] and slots 3-9 stay default. With 12
            // stored skills, skills[10] and skills[11] are not copied.
            List<SkillOP> skills = data.skills;
            int count = skills.Count;
            int i = 0;
            // The bool returned by each call is discarded.
            _AssignFrom(skills, count, 0, ref this.skill_0, ref i);
            _AssignFrom(skills, count, 1, ref this.skill_1, ref i);
            _AssignFrom(skills, count, 2, ref this.skill_2, ref i);
            _AssignFrom(skills, count, 3, ref this.skill_3, ref i);
            _AssignFrom(skills, count, 4, ref this.skill_4, ref i);
            _AssignFrom(skills, count, 5, ref this.skill_5, ref i);
            _AssignFrom(skills, count, 6, ref this.skill_6, ref i);
            _AssignFrom(skills, count, 7, ref this.skill_7, ref i);
            _AssignFrom(skills, count, 8, ref this.skill_8, ref i);
            _AssignFrom(skills, count, 9, ref this.skill_9, ref i);
        }

        /// <summary>
        /// Appends the valid slots in slot order without clearing result first, so reusing one list
        /// across several structs concatenates them. result must not be null, and it is never
        /// reassigned despite the ref.
        /// </summary>
        public void ToArray(ref List<SkillOP> result)
        {
            if (this.skill_0.IsVaild()) { result.Add(this.skill_0); }
            if (this.skill_1.IsVaild()) { result.Add(this.skill_1); }
            if (this.skill_2.IsVaild()) { result.Add(this.skill_2); }
            if (this.skill_3.IsVaild()) { result.Add(this.skill_3); }
            if (this.skill_4.IsVaild()) { result.Add(this.skill_4); }
            if (this.skill_5.IsVaild()) { result.Add(this.skill_5); }
            if (this.skill_6.IsVaild()) { result.Add(this.skill_6); }
            if (this.skill_7.IsVaild()) { result.Add(this.skill_7); }
            if (this.skill_8.IsVaild()) { result.Add(this.skill_8); }
            if (this.skill_9.IsVaild()) { result.Add(this.skill_9); }
        }

        /// <summary>
        /// The i parameter is ignored, and skill is assigned only when index &lt; count.
        /// </summary>
        private bool _AssignFrom(List<SkillOP> skills, int count, int index, ref SkillOP skill, ref int i)
        {
            // index is the slot number 0-9, and comparing it with count stops reads past the end
            // of a short list.
            if (index < count)
            {
                skill = skills[index];
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    /// <summary>
    /// 关卡阶段
    /// </summary>
    public struct SyncLevelPhase
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public SyncRoleID roleID;

        /// <summary>
        /// Both -1 (set by the roleID constructor) and 0 count as no phase, because IsVaild needs a
        /// positive value.
        /// </summary>
        public int levelPhase;

        public SyncLevelPhase(SyncRoleID roleID)
        {
            this.roleID = roleID;
            this.levelPhase = -1;
        }

        /// <summary>
        /// Reads the phase received from teammates (levelPhaseRe), not the one the host sends.
        /// </summary>
        public SyncLevelPhase(ref AIPlayerRemainingData data)
        {
            this.roleID = data.roleID;
            this.levelPhase = data.single.levelPhaseRe;
        }

        public bool IsVaild()
        {
            return this.levelPhase > 0;
        }
    }

    /// <summary>
    /// 精灵死亡
    /// </summary>
    public struct SyncPetDead
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public SyncRoleID roleID;
        /// <summary>
        /// 0 means no pet died, which is exactly what IsVaild tests.
        /// </summary>
        public int deadPetID;

        public SyncPetDead(SyncRoleID roleID)
        {
            this.roleID = roleID;
            this.deadPetID = 0;
        }

        public SyncPetDead(ref AIPlayerRemainingData data)
        {
            this.roleID = data.roleID;
            this.deadPetID = data.deadPetID;
        }

        public bool IsVaild()
        {
            return this.deadPetID != 0;
        }
    }

    /// <summary>
    /// 释放精灵联携技能
    /// </summary>
    public struct SyncCastPetCombineSkill
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public SyncRoleID roleID;
        /// <summary>
        /// 0 means no combine skill was cast.
        /// </summary>
        public int castPetCombineSkill;

        public SyncCastPetCombineSkill(SyncRoleID roleID)
        {
            this.roleID = roleID;
            this.castPetCombineSkill = 0;
        }

        public SyncCastPetCombineSkill(ref AIPlayerRemainingData data)
        {
            this.roleID = data.roleID;
            this.castPetCombineSkill = data.castPetCombineSkill;
        }

        public bool IsVaild()
        {
            return this.castPetCombineSkill != 0;
        }
    }

    public struct SyncPitEvent
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public SyncRoleID roleID;
        /// <summary>
        /// PitEventType.none marks an empty event.
        /// </summary>
        public PitEventType pitEvent;

        public SyncPitEvent(SyncRoleID roleID)
        {
            this.roleID = roleID;
            this.pitEvent = PitEventType.none;
        }

        public SyncPitEvent(ref AIPlayerRemainingData data)
        {
            this.roleID = data.roleID;
            this.pitEvent = data.pitEvent;
        }

        public bool IsVaild()
        {
            return this.pitEvent != PitEventType.none;
        }
    }

    /// <summary>
    /// 队友复活
    /// </summary>
    public struct SyncTeammateRevive
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public SyncRoleID roleID;
        /// <summary>
        /// SyncRoleID.Invaild marks no revive, and IsVaild delegates to SyncRoleID.IsVaild.
        /// </summary>
        public SyncRoleID teammateRoleID;

        public SyncTeammateRevive(SyncRoleID roleID)
        {
            this.roleID = roleID;
            this.teammateRoleID = SyncRoleID.Invaild;
        }

        public SyncTeammateRevive(ref AIPlayerRemainingData data)
        {
            this.roleID = data.roleID;
            this.teammateRoleID = data.teammateRoleID;
        }

        public bool IsVaild()
        {
            return this.teammateRoleID.IsVaild();
        }
    }

    /// <summary>
    /// 镜像玩家操作
    /// </summary>
    public struct SyncMirrorPlayerEvent
    {
        /// <summary>
        /// 角色id
        /// </summary>
        public SyncRoleID roleID;
        /// <summary>
        /// MirrorPlayerEvent.none marks an empty event.
        /// </summary>
        public MirrorPlayerEvent mirrorPlayerEvent;

        public SyncMirrorPlayerEvent(SyncRoleID roleID)
        {
            this.roleID = roleID;
            this.mirrorPlayerEvent = MirrorPlayerEvent.none;
        }

        public SyncMirrorPlayerEvent(ref AIPlayerRemainingData data)
        {
            this.roleID = data.roleID;
            this.mirrorPlayerEvent = data.mirrorPlayerEvent;
        }

        public bool IsVaild()
        {
            return this.mirrorPlayerEvent != MirrorPlayerEvent.none;
        }
    }

    /// <summary>
    /// Per-role buffer of values waiting to be synced, together with the flag mask that says which
    /// of them are due.
    /// </summary>
    public class AIPlayerRemainingData
    {
        /// <summary>
        /// Level-phase values kept apart from the other fields. Only levelPhase is sent, through
        /// FillBeanSingle, while SyncLevelPhase's ref constructor reads levelPhaseRe.
        /// </summary>
        public class Single
        {
            public int levelPhase;
            public int levelPhaseRe;

            public Single()
            {
            }

            /// <summary>
            /// Zeroes both phases, and SyncLevelPhase treats 0 as no phase.
            /// </summary>
            public void Clear()
            {
                this.levelPhase = 0;
                this.levelPhaseRe = 0;
            }
        }

        public SyncRoleID roleID;
        /// <summary>
        /// playerHP and playerHPCost together drive HasPlayerHP. Only playerHP itself is sent, cast
        /// to long.
        /// </summary>
        public float playerHP;
        public float playerHPCost;
        public float monsterHP;
        public float monsterHPCost;
        public int petTeamID;
        public int petTeamOrder;
        public int buffPetID;
        public PlayerEventType playerEvent;
        public BattleEventType battleEvent;
        public int tradeWantPos;
        public int tradeSendPos;
        public TradeEventType tradeEvent;
        public GiveUpTradeEventType giveUpTradeEventType;
        /// <summary>
        /// Queue of skill operations. FillBeanMulti takes at most SkillCountPerBean from the front
        /// on each call, while the SyncCastSkill constructor only reads the list.
        /// </summary>
        public List<SkillOP> skills;
        public int deadPetID;
        public int castPetCombineSkill;
        public PitEventType pitEvent;
        public SyncRoleID teammateRoleID;
        public MirrorPlayerEvent mirrorPlayerEvent;
        public int interactableCharacterID;
        public Single single;

        /// <summary>
        /// Needed for the position and petTeam entries. While it is null, those flags produce no
        /// entries.
        /// </summary>
        public Client.StageUnits.PlayerUnit player;

        /// <summary>
        /// Bit mask of BattleSyncDataType flags, where 0 means nothing is pending.
        /// </summary>
        private BattleSyncDataType _needSendSync;

        public AIPlayerRemainingData()
        {
            // -1 marks "unset" for the pet and trade IDs, and Clear restores the same values.
            this.roleID = SyncRoleID.Invaild;

            this.petTeamID = -1;
            this.petTeamOrder = -1;
            this.buffPetID = -1;
            this.tradeWantPos = -1;
            this.tradeSendPos = -1;
            // skills and single are created once here. Clear empties them in place instead of
            // replacing them.
            this.skills = new List<SkillOP>();
            this.teammateRoleID = SyncRoleID.Invaild;
            this.single = new Single();
        }

        /// <summary>
        /// True while the recorded cost is below the value. For example, playerHP 100 with
        /// playerHPCost 30 gives true, and 100 with 100 gives false.
        /// </summary>
        public bool HasPlayerHP => this.playerHPCost < this.playerHP;
        public bool HasMonsterHP => this.monsterHPCost < this.monsterHP;

        /// <summary>
        /// Only FillBeanMulti sets this, to the unscaled position it has just encoded.
        /// </summary>
        public Vector3 LastSyncPosition { get; private set; }

        /// <summary>
        /// Flags accumulate: adding playerHP and then trade leaves both set until they are cleared.
        /// </summary>
        public void AddNeedSync(BattleSyncDataType type)
        {
            this._needSendSync |= type;
        }

        /// <summary>
        /// Resets the payload values listed below to their sentinels. It leaves roleID, player,
        /// LastSyncPosition and the pending flags untouched, so a flag set before Clear will send
        /// the reset value.
        /// </summary>
        public void Clear()
        {
            this.playerHP = 0f;
            this.playerHPCost = 0f;
            this.monsterHP = 0f;
            this.monsterHPCost = 0f;
            this.petTeamID = -1;
            this.petTeamOrder = -1;
            this.buffPetID = -1;
            this.playerEvent = PlayerEventType.none;
            this.battleEvent = BattleEventType.none;
            this.tradeWantPos = -1;
            this.tradeSendPos = -1;
            this.tradeEvent = TradeEventType.none;
            this.giveUpTradeEventType = GiveUpTradeEventType.none;
            this.skills.Clear();
            this.deadPetID = 0;
            this.castPetCombineSkill = 0;
            this.pitEvent = PitEventType.none;
            this.teammateRoleID = SyncRoleID.Invaild;
            this.interactableCharacterID = 0;
            this.single.Clear();
        }

        public void ClearNeedSync()
        {
            // Drops every pending flag; FillBean never does this itself.
            this._needSendSync = 0;
        }

        public void ClearNeedSync(BattleSyncDataType type)
        {
            // For example, a mask of playerHP|trade cleared with trade leaves only playerHP.
            this._needSendSync &= ~type;
        }

        public bool CheckNeedSync()
        {
            return this._needSendSync != 0;
        }

        public bool CheckNeedSync(BattleSyncDataType type)
        {
            // True if any bit of type is set, so a combined type matches when at least one of its
            // flags is pending.
            return (this._needSendSync & type) != 0;
        }

        public void FillBean(TeamUpdateStageInfo bean)
        {
            // Multi entries are appended before the level-phase entry, so key order in the bean
            // follows this call order.
            this.FillBeanMulti(bean);
            this.FillBeanSingle(bean);
        }

        public void FillBeanMulti(TeamUpdateStageInfo bean)
        {
            // Each flagged value appends one key and one value at matching indices, and the order
            // of these checks fixes the order of entries. HP is cast to long, which drops the
            // fraction: 99.7 becomes 99.
            if (this.CheckNeedSync(BattleSyncDataType.playerHP))
            {
                _FillBean(bean, BattleSyncBeanEnum.playerHP, (long)this.playerHP);
            }

            if (this.CheckNeedSync(BattleSyncDataType.monsterHP))
            {
                _FillBean(bean, BattleSyncBeanEnum.monsterHP, (long)this.monsterHP);
            }

            if (this.CheckNeedSync(BattleSyncDataType.position))
            {
                // Without a player, no position is written and LastSyncPosition keeps its previous
                // value, although the flag stays set.
                if (this.player != null)
                {
                    var pos = Client.StageUnits.AIHelper.GetPositionEx(this.player);
                    // Coordinates are sent as fixed-point ints scaled by 10000 and truncated
                    // toward zero. x = 1.23456 gives 12345, and x = -0.5 gives -5000.
                    _FillBean(bean,
                        BattleSyncBeanEnum.positionX10000,
                        (int)(pos.x * 10000));
                    // y is raised by 0.01 before scaling, which adds about 100 to the sent value.
                    _FillBean(bean,
                        BattleSyncBeanEnum.positionY10000,
                        (int)((pos.y + 0.01f) * 10000));
                    _FillBean(bean,
                        BattleSyncBeanEnum.positionZ10000,
                        (int)(pos.z * 10000));
                    this.LastSyncPosition = pos;
                }
            }

            if (this.CheckNeedSync(BattleSyncDataType.interactableCharacterID))
            {
                _FillBean(bean, BattleSyncBeanEnum.interactableCharacterID, this.interactableCharacterID);
            }

            if (this.CheckNeedSync(BattleSyncDataType.petTeam))
            {
                // petTeam also requires a player, although only the stored IDs are sent.
                if (this.player != null)
                {
                    _FillBean(bean, BattleSyncBeanEnum.petTeamID, this.petTeamID);
                    _FillBean(bean, BattleSyncBeanEnum.petTeamOrder, this.petTeamOrder);
                }
            }

            if (this.CheckNeedSync(BattleSyncDataType.buffPet))
            {
                _FillBean(bean, BattleSyncBeanEnum.buffPet, this.buffPetID);
            }

            if (this.CheckNeedSync(BattleSyncDataType.playerEvent))
            {
                _FillBean(bean, BattleSyncBeanEnum.playerEvent, (int)this.playerEvent);
            }

            if (this.CheckNeedSync(BattleSyncDataType.battleEvent))
            {
                _FillBean(bean, BattleSyncBeanEnum.battleEvent, (int)this.battleEvent);
            }

            // Trade always sends three entries together: the send slot, the wanted slot and the
            // event.
            if (this.CheckNeedSync(BattleSyncDataType.trade))
            {
                _FillBean(bean, BattleSyncBeanEnum.tradeSend, this.tradeSendPos);
                _FillBean(bean, BattleSyncBeanEnum.tradeWant, this.tradeWantPos);
                _FillBean(bean, BattleSyncBeanEnum.tradeEvent, (int)this.tradeEvent);
            }

            if (this.CheckNeedSync(BattleSyncDataType.teammateGiveUpTrade))
            {
                _FillBean(bean,
                    BattleSyncBeanEnum.teammateGiveUpEvent,
                    (int)this.giveUpTradeEventType);
            }

            if (this.CheckNeedSync(BattleSyncDataType.castSkill))
            {
                // Caps the batch so one bean carries at most SkillCountPerBean skills, and any
                // remainder stays in the list. An empty list writes nothing.
                var maxCount = System.Math.Min(this.skills.Count, BattleSyncUtility.SkillCountPerBean);
                for (int i = 0; i < maxCount; i++)
                {
                    var skill = this.skills[i];
                    // Each skill takes two consecutive keys, id then op: i = 0 uses 43 and 44, i =
                    // 1 uses 45 and 46, and so on.
                    _FillBean(bean, (BattleSyncBeanEnum)(43 + i * 2), skill.id);
                    _FillBean(bean, (BattleSyncBeanEnum)(44 + i * 2), (int)skill.op);
                }

                // Removes exactly what was written, so with 5 skills and a cap of 3 the next call
                // sends the remaining 2. The castSkill flag is not cleared here.
                this.skills.RemoveRange(0, maxCount);
            }

            if (this.CheckNeedSync(BattleSyncDataType.deadPetID))
            {
                _FillBean(bean, BattleSyncBeanEnum.petDead, this.deadPetID);
            }

            if (this.CheckNeedSync(BattleSyncDataType.castPetCombineSkill))
            {
                _FillBean(bean, BattleSyncBeanEnum.castPetCombineSkill, this.castPetCombineSkill);
            }

            if (this.CheckNeedSync(BattleSyncDataType.pitEvent))
            {
                _FillBean(bean, BattleSyncBeanEnum.pitEvent, (int)this.pitEvent);
            }

            if (this.CheckNeedSync(BattleSyncDataType.teammateRevive))
            {
                // rid is split into its low 32 bits and the bits above them, then gsid is
                // appended. For rid 0x100000002, low is 2 and high is 1.
                _FillBean(bean,
                    BattleSyncBeanEnum.teammateRevive_low,
                    (int)(this.teammateRoleID.rid & 0xffffffff));
                _FillBean(bean,
                    BattleSyncBeanEnum.teammateRevive_high,
                    (int)((this.teammateRoleID.rid >> 32) & 0xffffffff));
                _FillBean(bean,
                    BattleSyncBeanEnum.teammateRevive_gs,
                    this.teammateRoleID.gsid);
            }

            if (this.CheckNeedSync(BattleSyncDataType.mirrorPlayerEvent))
            {
                _FillBean(bean,
                    BattleSyncBeanEnum.mirrorPlayerEvent,
                    (int)this.mirrorPlayerEvent);
            }
        }

        public void FillBeanSingle(TeamUpdateStageInfo bean)
        {
            if (this.CheckNeedSync(BattleSyncDataType.levelPhase))
            {
                // Sent as levelPhase + 1, so phase 0 goes out as 1 and -1 goes out as 0.
                var singleValue = this.single.levelPhase + 1;
                _FillBeanSpecial(bean, BattleSyncBeanSingleEnum.levelPhase, singleValue);
            }
        }

        /// <summary>
        /// infoKeys and infoValues are parallel lists, and every writer appends one entry to each
        /// so their indices stay aligned.
        /// </summary>
        private static void _FillBean(TeamUpdateStageInfo bean, BattleSyncBeanEnum key, int value)
        {
            var keys = bean.infoKeys;
            var values = bean.infoValues;
            keys.Add((int)key);
            values.Add(value);
        }

        /// <summary>
        /// Long overload used for the HP values, which are cast to long rather than int.
        /// </summary>
        private static void _FillBean(TeamUpdateStageInfo bean, BattleSyncBeanEnum key, long value)
        {
            var keys = bean.infoKeys;
            var values = bean.infoValues;
            keys.Add((int)key);
            values.Add(value);
        }

        /// <summary>
        /// Same append as _FillBean, but for BattleSyncBeanSingleEnum keys. These share the
        /// infoKeys list with the multi keys and are told apart only by their number.
        /// </summary>
        private static void _FillBeanSpecial(TeamUpdateStageInfo bean, BattleSyncBeanSingleEnum key, int value)
        {
            var keys = bean.infoKeys;
            var values = bean.infoValues;
            keys.Add((int)key);
            values.Add(value);
        }
    }
}
