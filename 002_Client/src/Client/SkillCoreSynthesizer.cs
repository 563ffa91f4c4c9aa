/*
 * Keeps skill cores by ID, a six-entry slot lookup and named core combinations by combination ID.
 * Equipping changes only each core's own Slot. The _slots array is a cache refilled by
 * RebuildSlots, so slot lookups and the swap in EquipSkillCore see the layout as of the last
 * rebuild. Synthesized skills are resolved by reading the Major and Attach slot pairs and passing
 * their IDs and levels to SkillConfig. CopyFrom rebuilds this object from another synthesizer and
 * can ask the host player to rebuild character data.
 */
using Client.Character;
using Lua;
using Metadata;
using System.Collections.Generic;

namespace Client
{
    /// <summary>
    /// 技能核心合成器
    /// 用于设置技能核心，并合成技能
    /// </summary>
    [Wrappable]
    public class SkillCoreSynthesizer
    {
        public SkillCoreSynthesizer()
        {
            // The dictionary's starting capacity and the slot array both use 6, matching the 0 to
            // 5 range that GetSkillCoreBySlot and RebuildSlots accept.
            _skillCores = new Dictionary<int, SkillCore>(6);
            _slots = new SkillCore[6];
            _skillCombinations = new Dictionary<int, SkillCoreCombine>();
        }

        public int GetSkillCoreCount()
        {
            return _skillCores.Count;
        }

        /// <summary>
        /// The IDs come out in dictionary enumeration order, not slot or ID order. NeedUpgrade and
        /// CopyFrom loop over this copy rather than the dictionary itself.
        /// </summary>
        public int[] GetSkillCoreIDs()
        {
            int[] skills = new int[_skillCores.Count];
            int index = 0;
            var enumerator = _skillCores.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SkillCore core = enumerator.Current.Value;
                skills[index++] = core.ID;
            }

            return skills;
        }

        public SkillCore GetSkillCoreByID(int id)
        {
            if (_skillCores.ContainsKey(id))
            {
                return _skillCores[id];
            }

            return null;
        }

        /// <summary>
        /// Values outside 0 to 5 return null instead of throwing. Inside the range, the result
        /// comes from the cached _slots array, which can lag behind core.Slot until RebuildSlots
        /// runs.
        /// </summary>
        public SkillCore GetSkillCoreBySlot(SkillCoreSlotType slot)
        {
            if ((int)slot > -1 && (int)slot < 6)
            {
                return _slots[(int)slot];
            }

            return null;
        }

        /// <summary>
        /// 设置指定ID的技能核心，并设置等级
        /// </summary>
        public SkillCore SetSkillCore(int id, int level)
        {
            // An existing core keeps its object and slot, and only its level is overwritten. A new
            // core is made only when MetadataManager has a template for id; otherwise null is
            // returned and nothing is added. level is not checked against MaxLevel.
            SkillCore core = GetSkillCoreByID(id);
            if (core == null)
            {
                var template = MetadataManager.Instance.GetTemplate<SkillCoreTemplate>(id);
                if (template != null)
                {
                    core = new SkillCore(template);
                    _skillCores[core.ID] = core;
                }
            }

            if (core != null)
            {
                core.Level = level;
            }

            return core;
        }

        /// <summary>
        /// 装备技能核心
        /// </summary>
        /// <param name="id">技能核心ID</param>
        /// <param name="dstSlot">目标槽位</param>
        /// <param name="level">技能核心所有者当前等级</param>
        public bool EquipSkillCore(int id, SkillCoreSlotType dstSlot, int level)
        {
            // srcSlot is read before the move so the core already in dstSlot can be sent to where
            // the moved core came from, giving a swap. Example: A in Major1 moved onto B in Major2
            // ends with A in Major2 and B in Major1, provided each passes its level check.
            SkillCore core = GetSkillCoreByID(id);
            if (core != null)
            {
                SkillCoreSlotType srcSlot = core.Slot;

                SkillCore existCoreAtDstSlot = GetSkillCoreBySlot(dstSlot);
                bool ret = _EquipSkillCore(core, dstSlot, level);
                //目标槽位已经有技能，且成功设置目标槽位
                if (existCoreAtDstSlot != null)
                {
                    //将已经存在的技能，设置到原始槽位
                    if (ret)
                    {
                        // Runs only after the first move succeeded. If the displaced core fails
                        // its level check here, the moved core is not put back and false is
                        // returned.
                        ret = _EquipSkillCore(existCoreAtDstSlot, srcSlot, level);
                    } 
                }

                return ret;
            }

            return false;
        }

        /// <summary>
        /// This overload has no level check. It accepts any slot from 0 to 5 and returns true at
        /// once if the core is already there. The core found in dstSlot is sent to None rather than
        /// swapped.
        /// </summary>
        public bool EquipSkillCore(int id, SkillCoreSlotType dstSlot)
        {
            SkillCore core = GetSkillCoreByID(id);
            if (core != null)
            {
                if (core.Slot == dstSlot)
                {
                    return true;
                }

                if ((int)dstSlot > -1 && (int)dstSlot < 6)
                {
                    // Setting core.Slot first does not change the lookup below, because
                    // GetSkillCoreBySlot reads the cached _slots array.
                    core.Slot = dstSlot;

                    SkillCore existCoreAtDstSlot = GetSkillCoreBySlot(dstSlot);
                    if (existCoreAtDstSlot != null)
                    {
                        existCoreAtDstSlot.Slot = SkillCoreSlotType.None;
                    }

                    return true;
                }   
            }

            return false;
        }

        /// <summary>
        /// Clears only the core's own Slot, while _slots still lists the core until RebuildSlots.
        /// So two calls on the same slot both return true.
        /// </summary>
        public bool UnEquipSkillCore(SkillCoreSlotType slot)
        {
            SkillCore core = GetSkillCoreBySlot(slot);
            if (core != null)
            {
                core.Slot = SkillCoreSlotType.None;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取合成技能
        /// </summary>
        public int GetSynthSkill(SynthSkillType synth)
        {
            // For Skill1 to Skill3, the Major slot decides whether a skill exists, and the
            // matching Attach slot is optional, passed as ID 0 and level 0 when empty. Passive1 to
            // Passive3 use only the Major slot. An empty Major slot or any other type gives 0.
            switch (synth)
            {
                default:
                    return 0;
                case SynthSkillType.Skill1:
                    {
                        SkillCore major = GetSkillCoreBySlot(SkillCoreSlotType.Major1);
                        if (major != null)
                        {
                            SkillCore attach = GetSkillCoreBySlot(SkillCoreSlotType.Attach1);
                            if (attach != null)
                            {
                                return SkillConfig.GetSkill(major.ID, major.Level, attach.ID, attach.Level);
                            }
                            else
                            {
                                return SkillConfig.GetSkill(major.ID, major.Level, 0, 0);
                            }
                        }
                    }
                    break;
                case SynthSkillType.Skill2:
                    {
                        SkillCore major = GetSkillCoreBySlot(SkillCoreSlotType.Major2);
                        if (major != null)
                        {
                            SkillCore attach = GetSkillCoreBySlot(SkillCoreSlotType.Attach2);
                            if (attach != null)
                            {
                                return SkillConfig.GetSkill(major.ID, major.Level, attach.ID, attach.Level);
                            }
                            else
                            {
                                return SkillConfig.GetSkill(major.ID, major.Level, 0, 0);
                            }
                        }
                    }
                    break;
                case SynthSkillType.Skill3:
                    {
                        SkillCore major = GetSkillCoreBySlot(SkillCoreSlotType.Major3);
                        if (major != null)
                        {
                            SkillCore attach = GetSkillCoreBySlot(SkillCoreSlotType.Attach3);
                            if (attach != null)
                            {
                                return SkillConfig.GetSkill(major.ID, major.Level, attach.ID, attach.Level);
                            }
                            else
                            {
                                return SkillConfig.GetSkill(major.ID, major.Level, 0, 0);
                            }
                        }
                    }
                    break;
                case SynthSkillType.Passive1:
                    SkillCore passiveMajor = GetSkillCoreBySlot(SkillCoreSlotType.Major1);
                    if (passiveMajor != null)
                    {
                        return SkillConfig.GetPassiveSkill(passiveMajor.ID, passiveMajor.Level);
                    }
                    break;
                case SynthSkillType.Passive2:
                    passiveMajor = GetSkillCoreBySlot(SkillCoreSlotType.Major2);
                    if (passiveMajor != null)
                    {
                        return SkillConfig.GetPassiveSkill(passiveMajor.ID, passiveMajor.Level);
                    }
                    break;
                case SynthSkillType.Passive3:
                    passiveMajor = GetSkillCoreBySlot(SkillCoreSlotType.Major3);
                    if (passiveMajor != null)
                    {
                        return SkillConfig.GetPassiveSkill(passiveMajor.ID, passiveMajor.Level);
                    }
                    break;
            }

            return 0;
        }

        /// <summary>
        /// An active synthesized skill's level is the major core's level plus the attach core's
        /// level, so major 3 with attach 2 gives 5. Without an attach core, it is the major level
        /// alone. Passive types, other types and an empty Major slot give 1.
        /// </summary>
        public int GetSynthSkillLevel(SynthSkillType synth)
        {
            switch (synth)
            {
                default:
                    return 1;
                case SynthSkillType.Skill1:
                    {
                        SkillCore major = GetSkillCoreBySlot(SkillCoreSlotType.Major1);
                        if (major != null)
                        {
                            SkillCore attach = GetSkillCoreBySlot(SkillCoreSlotType.Attach1);
                            if (attach != null)
                            {
                                return (major.Level + attach.Level);
                            }
                            else
                            {
                                return major.Level;
                            }
                        }
                    }
                    break;
                case SynthSkillType.Skill2:
                    {
                        SkillCore major = GetSkillCoreBySlot(SkillCoreSlotType.Major2);
                        if (major != null)
                        {
                            SkillCore attach = GetSkillCoreBySlot(SkillCoreSlotType.Attach2);
                            if (attach != null)
                            {
                                return (major.Level + attach.Level);
                            }
                            else
                            {
                                return major.Level;
                            }
                        }
                    }
                    break;
                case SynthSkillType.Skill3:
                    {
                        SkillCore major = GetSkillCoreBySlot(SkillCoreSlotType.Major3);
                        if (major != null)
                        {
                            SkillCore attach = GetSkillCoreBySlot(SkillCoreSlotType.Attach3);
                            if (attach != null)
                            {
                                return (major.Level + attach.Level);
                            }
                            else
                            {
                                return major.Level;
                            }
                        }
                    }
                    break;
            }

            return 1;
        }

        public int GetSkillCoreCombineCount()
        {
            return _skillCombinations.Count;
        }

        public SkillCoreCombine GetSkillCoreCombine(int id)
        {
            if (_skillCombinations.ContainsKey(id))
            {
                return _skillCombinations[id];
            }

            return null;
        }

        /// <summary>
        /// Gets or creates: an existing combination comes back unchanged, and a new one starts with
        /// six zero IDs and no name.
        /// </summary>
        public SkillCoreCombine SetSkillCoreCombine(int id)
        {
            SkillCoreCombine combine = GetSkillCoreCombine(id);
            if (combine == null)
            {
                combine = new SkillCoreCombine(id);
                _skillCombinations[id] = combine;
            }

            return combine;
        }

        /// <summary>
        /// Unlike the one-argument overload, this overwrites an existing combination too. IDs
        /// change only when coreIds has six entries. The name is always set, so null or empty
        /// brings back the default name on the next read.
        /// </summary>
        public SkillCoreCombine SetSkillCoreCombine(int id, int[] coreIds, string name)
        {
            SkillCoreCombine combine = GetSkillCoreCombine(id);
            if (combine == null)
            {
                combine = new SkillCoreCombine(id);
                _skillCombinations[id] = combine;
            }

            if (combine != null)
            {
                combine.SetCombineIds(coreIds);
                combine.Name = name;
            }

            return combine;
        }

        public void ClearSlots()
        {
            for (int i = 0; i < _slots.Length; i++)
            {
                _slots[i] = null;
            }
        }

        /// <summary>
        /// Empties the cache and refills it from each core's Slot. If two cores hold the same slot,
        /// the one enumerated later wins. Cores whose Slot is outside 0 to 5 are skipped.
        /// </summary>
        public void RebuildSlots()
        {
            ClearSlots();

            var enumerator = _skillCores.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SkillCore core = enumerator.Current.Value;
                if ((int)core.Slot > -1 && (int)core.Slot < 6)
                {
                    _slots[(int)core.Slot] = core;
                }
            }
        }

        /// <summary>
        /// CurrentSkillCombineID is left unchanged.
        /// </summary>
        public void Clear()
        {
            _skillCores.Clear();
            _skillCombinations.Clear();
            ClearSlots();
        }

        public void CopyFrom(SkillCoreSynthesizer synthesizer, bool needRebuild = true)
        {
            // The host player's level is read before Clear. EquipSkillCore compares it with
            // ActiveLevel or AttachLevel to decide which slots the copied cores may take.
            var playerInfo = PlayerInfoManager.Instance.GetHostPlayerInfo();
            int playerLevel = playerInfo.Level;

            Clear();

            int[] skillIDs = synthesizer.GetSkillCoreIDs();
            for (int i = 0; i < skillIDs.Length; i++)
            {
                SkillCore core = synthesizer.GetSkillCoreByID(skillIDs[i]);
                if (core != null)
                {
                    SetSkillCore(core.ID, core.Level);
                    // Clear emptied _slots, so no core is found in the target slot and no swap
                    // happens. Each copy takes its source slot if the host level allows, or stays
                    // unequipped.
                    EquipSkillCore(skillIDs[i], core.Slot, playerLevel);
                }
            }

            RebuildSlots();

            // This runs before CurrentSkillCombineID and the combinations are copied. At this
            // point this object's combinations are still empty from Clear.
            if (needRebuild)
            {
                var hostPlayer = PlayerManager.Instance.GetHostPlayer();
                if (hostPlayer != null)
                {
                    hostPlayer.RebuildCharacterData(false);
                }
            }

            CurrentSkillCombineID = synthesizer.CurrentSkillCombineID;

            var enumerator = synthesizer.SkillCombinations.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SkillCoreCombine combine = enumerator.Current.Value;
                if (combine != null)
                {
                    // Reading combine.Name may fill in the source's default name, which is then
                    // stored here as an explicit name. The IDs are copied value by value into the
                    // new combination's own array.
                    SetSkillCoreCombine(combine.ID, combine.GetCombineIds(), combine.Name);
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any core can upgrade at playerLevel, and false when there are no
        /// cores.
        /// </summary>
        public bool NeedUpgrade(int playerLevel)
        {
            int[] skillIDs = GetSkillCoreIDs();
            for (int i = 0; i < skillIDs.Length; i++)
            {
                SkillCore core = GetSkillCoreByID(skillIDs[i]);
                if (core != null && core.NeedUpgrade(playerLevel))
                {
                    return true;
                }
            }

            return false;
        }

        public int CurrentSkillCombineID { get; set; }

        /// <summary>
        /// Returns the live dictionary, so callers can change combinations without going through
        /// SetSkillCoreCombine.
        /// </summary>
        public Dictionary<int, SkillCoreCombine> SkillCombinations
        {
            get
            {
                return _skillCombinations;
            }
        }

        /// <summary>
        /// Moves a core only after a level check. Major slots need level at least ActiveLevel,
        /// Attach slots need at least AttachLevel, None is always allowed, and any other value
        /// fails. Only core.Slot changes; _slots waits for RebuildSlots.
        /// </summary>
        private bool _EquipSkillCore(SkillCore core, SkillCoreSlotType slot, int level)
        {
            bool ret = false;
            if (core != null)
            {
                switch (slot)
                {
                    case SkillCoreSlotType.Major1:
                    case SkillCoreSlotType.Major2:
                    case SkillCoreSlotType.Major3:
                        if (level >= core.ActiveLevel)
                        {
                            core.Slot = slot;
                            ret = true;
                        }
                        break;
                    case SkillCoreSlotType.Attach1:
                    case SkillCoreSlotType.Attach2:
                    case SkillCoreSlotType.Attach3:
                        if (level >= core.AttachLevel)
                        {
                            core.Slot = slot;
                            ret = true;
                        }
                        break;
                    case SkillCoreSlotType.None:
                        core.Slot = SkillCoreSlotType.None;
                        ret = true;
                        break;
                    default:
                        ret = false;
                        break;
                }
            }

            return ret;
        }
        
        #region Data

        private Dictionary<int, SkillCore> _skillCores;
        
        private SkillCore[] _slots;

        /// <summary>
        /// 技能组合 Key:组合ID
        /// </summary>
        private Dictionary<int, SkillCoreCombine> _skillCombinations;
        #endregion
    }
}
