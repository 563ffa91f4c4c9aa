/*
 * Tracks per-role attention markers for skill slots, skill cores, stage difficulty buttons and a
 * list of other UI items, storing each as an integer AttentionState in GameUserConfigManager. Each
 * key is a fixed prefix followed by the host player's RoleID. Update methods compare the player's
 * level, career core data or stage grades against unlock conditions: a marker moves from Lock to
 * New once its condition holds, and is forced back to Lock while it does not. Unlock methods move
 * New to Unlock, so a marker reaches Unlock through them only after an update has raised it. The
 * Is*NeedAttention queries report whether any marker is New, and SystemAttentionSkillWrap exposes
 * the skill operations to Lua.
 */
using System;
using System.Collections.Generic;
using Lua;
using LuaInterface;
using Client.UserConfig;
using Client.Stages;

namespace Client
{
    /// <summary>
    /// All marker state lives in the user config store, and the key tables are static, so the
    /// single instance carries no per-object data and can be called from anywhere through Instance.
    /// </summary>
    public class SystemAttention
    {
        #region SkillAttention
        /// <summary>
        /// Key prefixes indexed by the integer value of SkillSlotAttentionType; with six entries,
        /// only types 0 to 5 have keys.
        /// </summary>
        private static string[] _skillSlotAttentionKey = new string[]
        {
            "skill_slot0_attention_config",
            "skill_slot1_attention_config",
            "skill_slot2_attention_config",
            "skill_slot3_attention_config",
            "skill_slot4_attention_config",
            "skill_slot5_attention_config",
        }; 

        /// <summary>
        /// Two keys per core position: index 2i is the major part and 2i+1 the minor part, which
        /// the code pairs with IsRuneUnlocked, of the core at position i in the career's core ID
        /// list. For example, position 3 uses indices 6 and 7, and only positions 0 to 5 have keys.
        /// </summary>
        private static string[] _skillCoreAttentionKey = new string[]
        {
            "skill_core0_major_attention_config",
            "skill_core0_minor_attention_config",
            "skill_core1_major_attention_config",
            "skill_core1_minor_attention_config",
            "skill_core2_major_attention_config",
            "skill_core2_minor_attention_config",
            "skill_core3_major_attention_config",
            "skill_core3_minor_attention_config",
            "skill_core4_major_attention_config",
            "skill_core4_minor_attention_config",
            "skill_core5_major_attention_config",
            "skill_core5_minor_attention_config"
        };

        /// <summary>
        /// Reads the stored slot marker for the current role, supplying Lock as the default so a
        /// slot that was never written counts as locked.
        /// </summary>
        public AttentionState GetSkillSlotAttentionState(SkillSlotAttentionType type)
        {
            return (AttentionState)GameUserConfigManager.Instance.LoadValue(_GetSkillSlotAttentionKey(type), (int)AttentionState.Lock);
        }

        /// <summary>
        /// Writes the value unconditionally; the update and unlock methods do their own state
        /// checks before calling this.
        /// </summary>
        public void SetSkillSlotAttentionState(SkillSlotAttentionType type, AttentionState state)
        {
            GameUserConfigManager.Instance.SaveValue(_GetSkillSlotAttentionKey(type), (int)state);
        }

        /// <summary>
        /// Core markers use the same store and Lock default as slot markers, keyed through the
        /// twelve-entry core table.
        /// </summary>
        public AttentionState GetSkillCoreAttentionState(SkillCoreAttentionType type)
        {
            return (AttentionState)GameUserConfigManager.Instance.LoadValue(_GetSkillCoreAttentionKey(type), (int)AttentionState.Lock);
        }

        /// <summary>
        /// Unconditional write, like SetSkillSlotAttentionState.
        /// </summary>
        public void SetSkillCoreAttentionState(SkillCoreAttentionType type, AttentionState state)
        {
            GameUserConfigManager.Instance.SaveValue(_GetSkillCoreAttentionKey(type), (int)state);
        }

        //更新槽位的提示状态，基础条件是等级
        public void UpdateSkillSlotAttention()
        {
            // Raises each of the six slot markers from Lock to New once the host level reaches
            // that slot's unlock level for the career, and sets it to Lock while the level is
            // below. When the level is met, New and Unlock are left alone, so a slot already seen
            // is not flagged again. Without a host player, slot config or level table nothing is
            // written.
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo !=  null)
            {
                int level = playerInfo.Level;
                Metadata.SkillSlotUnlockLevelConfig unlockLevelConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.SkillSlotUnlockLevelConfig>(false);
                if (unlockLevelConfig != null)
                {
                    Metadata.SkillSlotUnlockLevelConfig.CareerSlotLevelConfig cfg = unlockLevelConfig.GetCareerSlotLevelConfig(playerInfo.Career);
                    Metadata.SkillSlotUnlockLevelConfig.SlotLevelConfig slogLevelConfig = cfg.slot_unlocked_levels;
                    if (slogLevelConfig != null)
                    {
                        // Slots alternate between major and rune levels: SkillSlot0, 2 and 4 use
                        // major_slot1 to 3_level, and SkillSlot1, 3 and 5 use rune_slot1 to
                        // 3_level. For example, with major_slot1_level 10 and level 12, a Lock
                        // SkillSlot0 becomes New; at level 9 it is set to Lock whatever it held.
                        if (level >= slogLevelConfig.major_slot1_level)
                        {
                            AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot0);
                            if (state == AttentionState.Lock) 
                                SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot0, AttentionState.New);
                        }
                        else
                        {
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot0, AttentionState.Lock);
                        }

                        // SkillSlot1 follows the first rune slot level under the same Lock-to-New
                        // rule.
                        if (level >= slogLevelConfig.rune_slot1_level)
                        {
                            AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot1);
                            if (state == AttentionState.Lock)
                                SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot1, AttentionState.New);
                        }
                        else
                        {
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot1, AttentionState.Lock);
                        }

                        // SkillSlot2 follows the second major slot level.
                        if (level >= slogLevelConfig.major_slot2_level)
                        {
                            AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot2);
                            if (state == AttentionState.Lock) 
                                SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot2, AttentionState.New);
                        }
                        else
                        {
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot2, AttentionState.Lock);
                        }

                        // SkillSlot3 follows the second rune slot level.
                        if (level >= slogLevelConfig.rune_slot2_level)
                        {
                            AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot3);
                            if (state == AttentionState.Lock)
                                SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot3, AttentionState.New);
                        }
                        else
                        {
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot3, AttentionState.Lock);
                        }

                        // SkillSlot4 follows the third major slot level.
                        if (level >= slogLevelConfig.major_slot3_level)
                        {
                            AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot4);
                            if (state == AttentionState.Lock)
                                SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot4, AttentionState.New);
                        }
                        else
                        {
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot4, AttentionState.Lock);
                        }

                        // SkillSlot5 follows the third rune slot level.
                        if (level >= slogLevelConfig.rune_slot3_level)
                        {
                            AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot5);
                            if (state == AttentionState.Lock)
                                SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot5, AttentionState.New);
                        }
                        else
                        {
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot5, AttentionState.Lock);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the slot rule to skill cores. For each core ID of the career that the
        /// synthesizer knows, the major marker goes from Lock to New when IsMajorUnlocked(level)
        /// holds and the rune marker likewise with IsRuneUnlocked; otherwise each is set to Lock.
        /// Cores for which the synthesizer returns null are skipped and keep their stored markers.
        /// </summary>
        public void UpdateSkillCoreAttention()
        {
            //技能核心的解锁状态与玩家等级和职业相关.....
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                int level = playerInfo.Level;
                SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
                if (synthesizer != null)
                {
                    int[] abilityCoreIDs = Metadata.PlayerTemplate.GetSkillCoreIDs(playerInfo.Career);
                    if (abilityCoreIDs != null)
                    {
                        for (int i = 0; i < abilityCoreIDs.Length; ++i)
                        {
                            SkillCore skillCore = synthesizer.GetSkillCoreByID(abilityCoreIDs[i]);
                            if (skillCore != null)
                            {
                                // The marker index comes from the core's position in the career
                                // list, not from its ID: position 1 maps to index 2 for the major
                                // part and 3 for the rune part.
                                int m = 2 * i;
                                if (skillCore.IsMajorUnlocked(level))
                                {
                                    AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)m);
                                    if (state == AttentionState.Lock)
                                        SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.New);
                                }
                                else
                                {
                                    SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.Lock);
                                }

                                int n = 2 * i + 1;
                                if (skillCore.IsRuneUnlocked(level))
                                {
                                    AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)n);
                                    if (state == AttentionState.Lock)
                                        SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.New);
                                }
                                else
                                {
                                    SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.Lock);
                                }
                            }
                        }
                    }
                }
            }
        }

        //当打开技能槽系统时刷新所有解锁
        public void UnlockSkillSlotAttention()
        {
            // Clears the New flag on slots that the level has reached by moving them to Unlock. A
            // reachable slot still in Lock stays Lock, so a slot is marked seen only after
            // UpdateSkillSlotAttention has raised it. Slots below their level are reset to Lock as
            // in the update. A host player is required, since its Level is read directly.
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            int level = playerInfo.Level;
            Metadata.SkillSlotUnlockLevelConfig unlockLevelConfig = Metadata.MetadataManager.Instance.GetConfig<Metadata.SkillSlotUnlockLevelConfig>(false);
            if (unlockLevelConfig != null)
            {
                Metadata.SkillSlotUnlockLevelConfig.CareerSlotLevelConfig cfg = unlockLevelConfig.GetCareerSlotLevelConfig(playerInfo.Career);
                Metadata.SkillSlotUnlockLevelConfig.SlotLevelConfig slogLevelConfig = cfg.slot_unlocked_levels;
                if (slogLevelConfig != null)
                {

                    // Same slot-to-level pairing as UpdateSkillSlotAttention; both methods need
                    // the same mapping, or a slot could be raised by one level and cleared by
                    // another.
                    if (level >= slogLevelConfig.major_slot1_level)
                    {
                        AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot0);
                        if (state == AttentionState.New)
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot0, AttentionState.Unlock);
                    }
                    else
                    {
                        SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot0, AttentionState.Lock);
                    }

                    if (level >= slogLevelConfig.rune_slot1_level)
                    {
                        AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot1);
                        if (state == AttentionState.New)
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot1, AttentionState.Unlock);
                    }
                    else
                    {
                        SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot1, AttentionState.Lock);
                    }

                    if (level >= slogLevelConfig.major_slot2_level)
                    {
                        AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot2);
                        if (state == AttentionState.New)
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot2, AttentionState.Unlock);
                    }
                    else
                    {
                        SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot2, AttentionState.Lock);
                    }

                    if (level >= slogLevelConfig.rune_slot2_level)
                    {
                        AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot3);
                        if (state == AttentionState.New)
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot3, AttentionState.Unlock);
                    }
                    else
                    {
                        SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot3, AttentionState.Lock);
                    }

                    if (level >= slogLevelConfig.major_slot3_level)
                    {
                        AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot4);
                        if (state == AttentionState.New)
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot4, AttentionState.Unlock);
                    }
                    else
                    {
                        SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot4, AttentionState.Lock);
                    }

                    if (level >= slogLevelConfig.rune_slot3_level)
                    {
                        AttentionState state = GetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot5);
                        if (state == AttentionState.New)
                            SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot5, AttentionState.Unlock);
                    }
                    else
                    {
                        SystemAttention.Instance.SetSkillSlotAttentionState(SkillSlotAttentionType.SkillSlot5, AttentionState.Lock);
                    }
                }
            }
        }

        /// <summary>
        /// Core counterpart of UnlockSkillSlotAttention: reached parts go from New to Unlock,
        /// unreached parts go to Lock, and Lock or Unlock on reached parts is left as it is.
        /// </summary>
        public void UnlockSkillCoreAttention()
        {
            //技能核心的解锁状态与玩家等级和职业相关.....
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                int level = playerInfo.Level;
                SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
                if (synthesizer != null)
                {
                    int[] abilityCoreIDs = Metadata.PlayerTemplate.GetSkillCoreIDs(playerInfo.Career);
                    if (abilityCoreIDs != null)
                    {
                        for (int i = 0; i < abilityCoreIDs.Length; ++i)
                        {
                            SkillCore skillCore = synthesizer.GetSkillCoreByID(abilityCoreIDs[i]);
                            if (skillCore != null)
                            {
                                int m = 2 * i;
                                if (skillCore.IsMajorUnlocked(level))
                                {
                                    AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)m);
                                    if (state == AttentionState.New)
                                        SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.Unlock);
                                }
                                else
                                {
                                    SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.Lock);
                                }

                                int n = 2 * i + 1;
                                if (skillCore.IsRuneUnlocked(level))
                                {
                                    AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)n);
                                    if (state == AttentionState.New)
                                        SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.Unlock);
                                }
                                else
                                {
                                    SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.Lock);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same transition as UnlockSkillCoreAttention, but only for the first position whose ID
        /// equals coreID; an ID outside the career list changes nothing. The marker index still
        /// comes from the position: a coreID found at position 4 touches indices 8 and 9.
        /// </summary>
        public void UnlockSkillCoreAttentionByID(int coreID)
        {
            //技能核心的解锁状态与玩家等级和职业相关.....
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                int level = playerInfo.Level;
                SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
                if (synthesizer != null)
                {
                    int[] abilityCoreIDs = Metadata.PlayerTemplate.GetSkillCoreIDs(playerInfo.Career);
                    if (abilityCoreIDs != null)
                    {
                        for (int i = 0; i < abilityCoreIDs.Length; ++i)
                        {
                            if (abilityCoreIDs[i] == coreID)
                            {
                                SkillCore skillCore = synthesizer.GetSkillCoreByID(abilityCoreIDs[i]);
                                if (skillCore != null)
                                {
                                    int m = 2 * i;
                                    if (skillCore.IsMajorUnlocked(level))
                                    {
                                        AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)m);
                                        if (state == AttentionState.New)
                                            SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.Unlock);
                                    }
                                    else
                                    {
                                        SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.Lock);
                                    }

                                    int n = 2 * i + 1;
                                    if (skillCore.IsRuneUnlocked(level))
                                    {
                                        AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)n);
                                        if (state == AttentionState.New)
                                            SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.Unlock);
                                    }
                                    else
                                    {
                                        SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.Lock);
                                    }
                                }
                                // The loop breaks even when the synthesizer has no such core, so
                                // later entries with the same ID are never examined.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks reached parts of equipped cores as seen. A reached part in Lock or New goes
        /// straight to Unlock when its core sits in a slot, so equipped cores do not show as new.
        /// Reached parts of unequipped cores keep their state, and unreached parts are set to Lock.
        /// </summary>
        public void UnlockEquippedSkillCoreAttention()
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                int level = playerInfo.Level;
                SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
                if (synthesizer != null)
                {
                    int[] abilityCoreIDs = Metadata.PlayerTemplate.GetSkillCoreIDs(playerInfo.Career);
                    if (abilityCoreIDs != null)
                    {
                        for (int i = 0; i < abilityCoreIDs.Length; ++i)
                        {
                            SkillCore skillCore = synthesizer.GetSkillCoreByID(abilityCoreIDs[i]);
                            if (skillCore != null)
                            {
                                int m = 2 * i;
                                if (skillCore.IsMajorUnlocked(level))
                                {
                                    AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)m);
                                    if (state == AttentionState.Lock || state == AttentionState.New)
                                    {
                                        // A core counts as equipped when Slot lies above InValid
                                        // and at most Count; any other slot value leaves the
                                        // marker untouched.
                                        if (skillCore.Slot > SkillCoreSlotType.InValid && skillCore.Slot <= SkillCoreSlotType.Count)
                                        {
                                            SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.Unlock);
                                        }
                                    }
                                        
                                }
                                else
                                {
                                    SetSkillCoreAttentionState((SkillCoreAttentionType)m, AttentionState.Lock);
                                }

                                int n = 2 * i + 1;
                                if (skillCore.IsRuneUnlocked(level))
                                {
                                    AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)n);
                                    if (state == AttentionState.Lock || state == AttentionState.New)
                                    {
                                        if (skillCore.Slot > SkillCoreSlotType.InValid && skillCore.Slot <= SkillCoreSlotType.Count)
                                        {
                                            SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.Unlock);
                                        }
                                    }
                                }
                                else
                                {
                                    SetSkillCoreAttentionState((SkillCoreAttentionType)n, AttentionState.Lock);
                                }
                            }
                        }                      
                    }
                }
            }
        }

        /// <summary>
        /// Sets the slot marker to Unlock for every slot from AutoRunSlot up to but excluding Count
        /// that holds a core, whatever its previous state; empty slots are not written. The slot
        /// enum's integer value is reused as the SkillSlotAttentionType, so both enums have to
        /// number slots the same way.
        /// </summary>
        public void UnlockEquippedSkillSlotAttention()
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
                if (synthesizer != null)
                {
                    for (int j = (int)SkillCoreSlotType.AutoRunSlot; j < (int)SkillCoreSlotType.Count; ++j)
                    {
                        SkillCore skillCore = synthesizer.GetSkillCoreBySlot((SkillCoreSlotType)j);
                        if (skillCore != null)
                        {
                            SystemAttention.Instance.SetSkillSlotAttentionState((SkillSlotAttentionType)j, AttentionState.Unlock);
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if any of the twelve stored core markers is New, including markers beyond
        /// the career's core count. Otherwise it defers to the synthesizer's NeedUpgrade for the
        /// host level, and without a synthesizer the answer is false.
        /// </summary>
        public bool IsSkillCoreNeedAttention()
        {
            for (int i = 0; i < _skillCoreAttentionKey.Length; ++i)
            {
                AttentionState state = GetSkillCoreAttentionState((SkillCoreAttentionType)i);
                if (state == AttentionState.New)
                    return true;
            }

            
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
                if (synthesizer != null)
                {
                    return synthesizer.NeedUpgrade(playerInfo.Level);
                }
               
            }

            return false;
        }

        /// <summary>
        /// Only the six stored slot markers count; no level or equipment check is made here.
        /// </summary>
        public bool IsSkillSlotNeedAttention()
        {
            for (int i = 0; i < _skillSlotAttentionKey.Length; ++i)
            {
                AttentionState state = GetSkillSlotAttentionState((SkillSlotAttentionType)i);
                if (state == AttentionState.New)
                    return true;
            }

            return false;
        }
        
        /// <summary>
        /// Builds the key by appending the host RoleID to the prefix. For example, prefix
        /// skill_slot2_attention_config and RoleID 12345 give skill_slot2_attention_config12345, so
        /// each role keeps its own markers. A host player is required, since its RoleID is read
        /// directly.
        /// </summary>
        private string _GetSkillSlotAttentionKey(SkillSlotAttentionType type)
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            return (_skillSlotAttentionKey[(int)type] + playerInfo.RoleID.ToString());
        }

        /// <summary>
        /// Same per-role scheme for the twelve core keys; a type value outside 0 to 11 has no entry
        /// in the table.
        /// </summary>
        private string _GetSkillCoreAttentionKey(SkillCoreAttentionType type)
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            return (_skillCoreAttentionKey[(int)type] + playerInfo.RoleID.ToString());
        }
        #endregion

        #region StageEntryExtend

        /// <summary>
        /// Indexed by StageAttentionType in this order: hard level button, hard toggle, challenge
        /// level button.
        /// </summary>
        private static string[] _stageAttentionKey = new string[]
        {
            "stage_hard_level_button_attention_config",
            "stage_hard_toogle_attention_config",
            "stage_challenge_level_button_attention_config",
        };

        /// <summary>
        /// The completion record of this stage ID gates the hard markers at Hard difficulty; the
        /// challenge markers check the same ID at Challenge difficulty.
        /// </summary>
        private static readonly int _hardStageConditionId = 323;
        private static readonly LevelDifficulty _hardStageConditionLevel = LevelDifficulty.Hard;
        private static readonly int _challengeStageConditonId = 323;
        private static readonly LevelDifficulty _challengeStageConditionLevel = LevelDifficulty.Challenge;


        /// <summary>
        /// The hard markers depend on a positive grade at Hard difficulty for the condition stage:
        /// both go from Lock to New when it is passed and both are reset to Lock otherwise. The
        /// challenge marker follows the same rule at Challenge difficulty. When the stage manager
        /// has no completion record, the markers keep their stored values.
        /// </summary>
        public void UpdateStageAttention()
        {
            CompletedStageData data = GameStageManager.Instance.GetCompletedStatus(_hardStageConditionId);
            if (data != null)
            {
                // A grade of 0 counts as not passed; any grade above 0 counts as passed.
                bool isHardLevelPass = (data.GetGrade(_hardStageConditionLevel) > 0);
                if (isHardLevelPass)
                {
                    AttentionState state = GetStageAttentionState(StageAttentionType.StageHardLevelButton);
                    if (state == AttentionState.Lock)
                        SetStageAttentionState(StageAttentionType.StageHardLevelButton, AttentionState.New);

                    state = GetStageAttentionState(StageAttentionType.StageHardToogle);
                    if (state == AttentionState.Lock)
                        SetStageAttentionState(StageAttentionType.StageHardToogle, AttentionState.New);
                }
                else
                {
                    SetStageAttentionState(StageAttentionType.StageHardLevelButton, AttentionState.Lock);
                    SetStageAttentionState(StageAttentionType.StageHardToogle, AttentionState.Lock);
                }
            }

            // The variable data is reused for the challenge lookup, and this result replaces the
            // hard one.
            data = GameStageManager.Instance.GetCompletedStatus(_challengeStageConditonId);
            if (data != null)
            {
                bool isChallengeLevelPass = (data.GetGrade(_challengeStageConditionLevel) > 0);
                if (isChallengeLevelPass)
                {
                    AttentionState state = GetStageAttentionState(StageAttentionType.StageChallengeLevelButton);
                    if (state == AttentionState.Lock)
                        SetStageAttentionState(StageAttentionType.StageChallengeLevelButton, AttentionState.New);
                }
                else
                {
                    SetStageAttentionState(StageAttentionType.StageChallengeLevelButton, AttentionState.Lock);
                }
            }
        }
     
        /// <summary>
        /// Only New counts; Lock and Unlock both give false.
        /// </summary>
        public bool IsStageHardLevelButtonNeedAttention()
        {
            return (GetStageAttentionState(StageAttentionType.StageHardLevelButton) == AttentionState.New);
        }

        public bool IsStageHardToogleNeedAttention()
        {
            return (GetStageAttentionState(StageAttentionType.StageHardToogle) == AttentionState.New);
        }

        public bool IsStageChallengeLevelButtonNeedAttention()
        {
            return (GetStageAttentionState(StageAttentionType.StageChallengeLevelButton) == AttentionState.New);
        }

        /// <summary>
        /// Only a New marker moves to Unlock; on Lock this does nothing, so a stage cannot be
        /// marked seen before UpdateStageAttention has raised it.
        /// </summary>
        public void UnlockStageHardLevelButtonAttention()
        {
            AttentionState state = GetStageAttentionState(StageAttentionType.StageHardLevelButton);
            if (state == AttentionState.New)
                SetStageAttentionState(StageAttentionType.StageHardLevelButton, AttentionState.Unlock);
        }

        /// <summary>
        /// Same New-only transition for the hard toggle marker.
        /// </summary>
        public void UnlockStageHardToogleAttention()
        {
            AttentionState state = GetStageAttentionState(StageAttentionType.StageHardToogle);
            if (state == AttentionState.New)
                SetStageAttentionState(StageAttentionType.StageHardToogle, AttentionState.Unlock);
        }
        /// <summary>
        /// Same New-only transition for the challenge level button marker.
        /// </summary>
        public void UnlockStageChallengeLevelButtonAttention()
        {
            AttentionState state = GetStageAttentionState(StageAttentionType.StageChallengeLevelButton);
            if (state == AttentionState.New)
                SetStageAttentionState(StageAttentionType.StageChallengeLevelButton, AttentionState.Unlock);
        }

        /// <summary>
        /// Stage markers use the same store and Lock default as the skill markers.
        /// </summary>
        public AttentionState GetStageAttentionState(StageAttentionType type)
        {
            return (AttentionState)GameUserConfigManager.Instance.LoadValue(_GetStageAttentionKey(type), (int)AttentionState.Lock);
        }

        public void SetStageAttentionState(StageAttentionType type, AttentionState state)
        {
            GameUserConfigManager.Instance.SaveValue(_GetStageAttentionKey(type), (int)state);
        }

        /// <summary>
        /// Per-role key as for the other groups, so a host player is required here too.
        /// </summary>
        private string _GetStageAttentionKey(StageAttentionType type)
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            return (_stageAttentionKey[(int)type] + playerInfo.RoleID.ToString());
        }
        #endregion

        #region Attention

        /// <summary>
        /// General markers indexed by the integer value of AttentionType; the enum order has to
        /// match this list.
        /// </summary>
        private static string[] _attentionKey = new string[]
        {
            "battle_player_power_attention_config",
            "battle_player_life_attention_config",
            "battle_player_icon_attention_config",
            "battle_skill_icon_attention_config",
            "rune_fragment_attention_config",
            "system_hold_frame_attention_config",
            "system_drop_back_attention_config",
            "system_exhibition_room_info_attention_config",
            "dress_model_config",
            "system_function_item_config",
            "system_function_fashion_config",
        };

       
        /// <summary>
        /// The constructor is private, so this field is the single instance.
        /// </summary>
        public static SystemAttention Instance = new SystemAttention();

        private SystemAttention()
        {
        }

        /// <summary>
        /// Reads and writes follow the same per-role key scheme and Lock default as the other
        /// marker groups.
        /// </summary>
        public AttentionState GetAttentionState(AttentionType type)
        {
            return (AttentionState)GameUserConfigManager.Instance.LoadValue(_GetAttentionKey(type), (int)AttentionState.Lock);
        }

        public void SetAttentionState(AttentionType type, AttentionState state)
        {
            GameUserConfigManager.Instance.SaveValue(_GetAttentionKey(type), (int)state);
        }

        private string _GetAttentionKey(AttentionType type)
        {
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            return (_attentionKey[(int)type] + playerInfo.RoleID.ToString());
        }
        #endregion
    }

    /// <summary>
    /// Exposes the skill marker operations to Lua; each callback returns the number of values it
    /// pushes onto the Lua stack.
    /// </summary>
    public static class SystemAttentionSkillWrap
    {
        /// <summary>
        /// Lua-visible names paired with the static callbacks below; Lua scripts call these names.
        /// </summary>
        private static LuaMethod[] _methods = new LuaMethod[]
        {
            new LuaMethod("UpdateSkillAttention", UpdateSkillAttention),
            new LuaMethod("IsSkillNeedAttention", IsSkillNeedAttention),
            new LuaMethod("UnlockSkillSlotAttention", UnlockSkillSlotAttention),
            new LuaMethod("UnlockSkillCoreAttention", UnlockSkillCoreAttention),
            new LuaMethod("GetSkillCoreAttentions", GetSkillCoreAttentions),
            new LuaMethod("UnlockSkillCoreAttentionByID", UnlockSkillCoreAttentionByID),
            new LuaMethod("UnlockEquippedSkillCoreAttention", UnlockEquippedSkillCoreAttention),
        };

        /// <summary>
        /// The table is registered under the library name SystemAttentionSkillCore, not under this
        /// class's name.
        /// </summary>
        public static void Register(IntPtr L)
        {
            LuaManager.RegisterLib(L, "SystemAttentionSkillCore", _methods);
        }

        /// <summary>
        /// The order matters: the slot and core updates first raise reached markers to New, then
        /// the equipped pass turns reached parts of equipped cores to Unlock, so only reached parts
        /// of unequipped cores stay New.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UpdateSkillAttention(IntPtr L)
        {
            SystemAttention.Instance.UpdateSkillSlotAttention();
            SystemAttention.Instance.UpdateSkillCoreAttention();
            SystemAttention.Instance.UnlockEquippedSkillCoreAttention();
            return 0;
        }

        /// <summary>
        /// Pushes one boolean that is true if a core marker is New or an upgrade is reported, a
        /// slot marker is New, or GameInstance reports an unequipped core; evaluation stops at the
        /// first true term.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int IsSkillNeedAttention(IntPtr L)
        {
            bool needAttention = SystemAttention.Instance.IsSkillCoreNeedAttention() || SystemAttention.Instance.IsSkillSlotNeedAttention() || GameInstance.HasUnequipedSkillCore();
            LuaDLL.lua_pushboolean(L, needAttention);
            return 1;
        }

        /// <summary>
        /// Takes no Lua arguments and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UnlockSkillSlotAttention(IntPtr L)
        {
            SystemAttention.Instance.UnlockSkillSlotAttention();
            return 0;
        }

        /// <summary>
        /// Takes no Lua arguments and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UnlockSkillCoreAttention(IntPtr L)
        {
            SystemAttention.Instance.UnlockSkillCoreAttention();
            return 0;
        }

        /// <summary>
        /// Returns a flat integer list: for each career core ID, the ID itself, followed by its
        /// major and rune marker values if the synthesizer has that core. For example, IDs 101 and
        /// 102 with only 101 known give [101, major of 101, rune of 101, 102], so each core takes 3
        /// entries or 1, and a reader has to parse by that rule.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int GetSkillCoreAttentions(IntPtr L)
        {
            //这里返回一大堆状态值....
            List<int> attentions = new List<int>();
            HostPlayerInfo playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            if (playerInfo != null)
            {
                SkillCoreSynthesizer synthesizer = playerInfo.SkillSynthesizer;
                if (synthesizer != null)
                {
                    int[] abilityCoreIDs = Metadata.PlayerTemplate.GetSkillCoreIDs(playerInfo.Career);
                    if (abilityCoreIDs != null)
                    {
                        for (int i = 0; i < abilityCoreIDs.Length; ++i)
                        {
                            attentions.Add(abilityCoreIDs[i]);
                            SkillCore skillCore = synthesizer.GetSkillCoreByID(abilityCoreIDs[i]);
                            if (skillCore != null)
                            {
                                int m = 2 * i;
                                attentions.Add((int)SystemAttention.Instance.GetSkillCoreAttentionState((SkillCoreAttentionType)m));
                                int n = 2 * i + 1;
                                attentions.Add((int)SystemAttention.Instance.GetSkillCoreAttentionState((SkillCoreAttentionType)n));
                            }
                        }
                    }
                }
            }

            // An empty list is still pushed when there is no player, synthesizer or core list, and
            // the callback reports one return value on every path.
            LuaManager.Push(L, attentions);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UnlockSkillCoreAttentionByID(IntPtr L)
        {
            // Exactly one argument is accepted; it is read as a number and converted to int by
            // cast, and any other argument count raises a Lua error instead.
            int argc = LuaDLL.lua_gettop(L);
            if (argc == 1)
            {
                int coreID = (int)(LuaManager.GetNumber(L, 1));
                SystemAttention.Instance.UnlockSkillCoreAttentionByID(coreID);
            }
            else
                LuaDLL.luaL_error(L, "invalid arguments to method: UnlockSkillCoreAttentionByID, argc = " + argc);

            return 0;
        }

        /// <summary>
        /// Runs only the equipped pass, without the updates that UpdateSkillAttention runs first;
        /// it can still move reached parts of equipped cores straight from Lock to Unlock and reset
        /// unreached parts to Lock.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int UnlockEquippedSkillCoreAttention(IntPtr L)
        {
            SystemAttention.Instance.UnlockEquippedSkillCoreAttention();
            return 0;
        }
    }
}
