/*
 * PlayerBaseData builds a player's stats from layered sources. SetStatValue first assigns base
 * values from the career and level template, then adds contributions from equipment, item sets,
 * gem echo, spells, pet echo and pet constellation. In Winmain mode it also adds guild tech, god
 * stone, arsenal and element values obtained from Lua. Each source after the level stats can be
 * skipped with a PlayerDataFlag bit. Contributions accumulate through the base class's __Add
 * helpers, so the level step must come first because it assigns rather than adds.
 */
namespace Client
{
    using System.Collections.Generic;
    using Lua;
    using Metadata;
    using Stock;

    [WrappableAttribute]
    public class PlayerBaseData : CharacterBaseData
    {
        private List<ItemsetCount> _itemsets;

        public PlayerBaseData()
        {
            // Scratch list for item-set counting, reused across calls to avoid reallocating.
            _itemsets = new List<ItemsetCount>(9);
        }

        public void SetStatValue(PlayerInfo playerInfo, PlayerDataFlag flag = PlayerDataFlag.None)
        {
            // Assigns base values and zeroes the rating, addition and element fields, so the adds
            // that follow start from the level baseline.
            _AddLevelStat(playerInfo.Career, playerInfo.Level);

            // A set bit excludes that source; PlayerDataFlag.None includes every source.
            if ((flag & PlayerDataFlag.WithOutEquipStat) == 0)
            {
                _AddEquipStat(playerInfo);
            }

            if ((flag & PlayerDataFlag.WithOutItemsetStat) == 0)
            {
                _AddItemsetStat(playerInfo);
            }

            if ((flag & PlayerDataFlag.WithOutGemEchoStat) == 0)
            {
                _AddGemEchoStat(playerInfo);
            }

            if ((flag & PlayerDataFlag.WithOutSpellStat) == 0)
            {
                _AddSpellStat(playerInfo);
            }

            if ((flag & PlayerDataFlag.WithOutPlayerPetEcho) == 0)
            {
                _AddPetsEchoStat(playerInfo);
            }

            if ((flag & PlayerDataFlag.WithOutPetConstellation) == 0)
            {
                _AddPetsConstellationStat(playerInfo);
            }

            if ((flag & PlayerDataFlag.WithOutGuildTechStat) == 0)
            {
                _AddGuildTechData(playerInfo);
            }

            if ((flag & PlayerDataFlag.WithOutGodStoneStat) == 0)
            {
                _AddGodStoneData(playerInfo);
            }

            
            if ((flag & PlayerDataFlag.WithOutArsenalStat) == 0)
            {
                _AddArsenalData();
            }


            if ((flag & PlayerDataFlag.WithOutElementStat) == 0)
            {
                _AddElementStat();
            }
        }

        /// <summary>
        /// Forwards to the base implementation unchanged, as do the two members below.
        /// </summary>
        public new int GetCombatPower()
        {
            return base.GetCombatPower();
        }

        public new float GetStatValue(EquipStatType stateType)
        {
            return base.GetStatValue(stateType);
        }

        public new float GetFightStatValue(EquipStatType stateType)
        {
            return base.GetFightStatValue(stateType);
        }

        private void _AddLevelStat(CareerType career, int level)
        {
            PlayerTemplate.LevelStat levelStat = PlayerTemplate.GetLevelStat(career, level);
            // When the template is missing, it logs and returns, leaving previous stats, _level
            // and _career in place, and the later sources still add on top of them.
            if (levelStat == null)
            {
                Console.Error.WriteLine("load PlayerLevelStat is nil CareerType:" + career.ToString() + " LevelType:" + level.ToString());
                return;
            }
            PlayerTemplate.Stat stat = levelStat.stat;
            if (stat == null)
            {
                Console.Error.WriteLine("load PlayerStat is nil CareerType:" + career.ToString() + " LevelType:" + level.ToString());
                return;
            }
            _level = level;
            _career = (int)career;

            max_health_point = stat.max_health_point;
            max_magic_point = stat.max_magic_point;
            attack_point = stat.attack_point;
            armor_point = stat.armor_point;
            critical_hit_chance = stat.critical_hit_chance;
            critical_hit_damage = stat.critical_hit_damage;
            block_chance = stat.block_chance;
            block_damage = stat.block_damage;
            base_move_speed = stat.base_move_speed;
            current_move_speed = stat.current_move_speed;
            attack_speed = stat.attack_speed;
            skill_cost_rate = stat.skill_cost_rate;
            skill_cool_speed = stat.skill_cool_speed;
            restore_health = stat.restore_health;
            restore_magic = stat.restore_magic;
            attack_restore_health = stat.attack_restore_health;
            attack_restore_magic = stat.attack_restore_magic;
            damage_bonus = stat.damage_bonus;
            damage_reduction = stat.damage_reduction;
            attack_restore_health_rate = stat.attack_restore_health_rate;
            // Element, rating and addition fields are zeroed here because later steps,
            // _AddElementStat among them, add onto them with +=.
            ice_element = 0;
            fire_element = 0;
            thunder_element = 0;
            critical_hit_chance_rating = 0;
            critical_hit_damage_rating = 0;
            block_chance_rating = 0;
            block_damage_rating = 0;
            attack_speed_rating = 0;
            skill_cost_rate_rating = 0;
            skill_cool_speed_rating = 0;
            attack_point_rating = 0;
            attack_restore_health_rating = 0;
            maxhealth_point_addition = 0;
            attack_point_addition = 0;
            armor_point_addition = 0;
            critical_hit_chance_rating_addition = 0;
            critical_hit_damage_rating_addition = 0;
            attack_speed_rating_addition = 0;
            attack_point_rating_addition = 0;
        }

        private void _AddEquipStat(PlayerInfo playerInfo)
        {
            // Equipment slots 0 through 9 are visited; empty slots yield no item and add nothing.
            for (int i = 0; i < 10; ++i)
            {
                PlayerEquipInfo equipInfo = playerInfo.GetEquip((EquipLocation)i);
                var equip = equipInfo.GetEquipItem();
                if (equip != null)
                {
                    __AddEquipData(equip);
                }
            }
        }

        private void _AddItemsetStat(PlayerInfo playerInfo)
        {
            // Cleared before counting in case an earlier call left entries, and cleared again
            // afterwards.
            _itemsets.Clear();
            for (int i = 0; i < 10; ++i)
            {
                PlayerEquipInfo equipInfo = playerInfo.GetEquip((EquipLocation)i);
                EquipItemTemplate equip = equipInfo.GetTemplate();
                // Items with no set (item_set_id 0) are not counted.
                if (equip != null && equip.item_set_id != 0)
                {
                    bool isFound = false;
                    for (int j = 0; j < _itemsets.Count; ++j)
                    {
                        ItemsetCount set = _itemsets[j];
                        if (set.id == equip.item_set_id)
                        {
                            isFound = true;
                            // Example: three pieces of set 7, one of them an heirloom, end as a
                            // single entry with id 7, count 3 and the heirloom flag true.
                            ++set.count;
                            if (equip.heirloom)
                            {
                                set.heirloomItemset = true;
                            }

                            // The modified copy is stored back so the change reaches the list
                            // entry.
                            _itemsets[j] = set;
                            break;
                        }
                    }

                    if (!isFound)
                    {
                        _itemsets.Add(new ItemsetCount(equip.item_set_id, 1, equip.heirloom));
                    }
                }
            }

            __AddEquipItemsetData(_itemsets, playerInfo.Career);
            _itemsets.Clear();
        }

        private void _AddGemEchoStat(PlayerInfo playerInfo)
        {
            int lv = PlayerGemTools.GetCurrentGemEchoLevel(playerInfo);
            // A negative echo level adds nothing.
            if (lv >= 0)
            {
                GemEchoTemplate gemEcho = PlayerGemTools.GetGemEchoByLevel(lv);
                if (gemEcho != null && gemEcho.player_stat_items != null)
                {
                    foreach (GemEchoTemplate.Stat stat in gemEcho.player_stat_items)
                    {
                        __AddStat((EquipStatType)stat.stat_type, stat.stat_value);
                    }
                }
            }
        }

        private void _AddSpellStat(PlayerInfo playerInfo)
        {
            SpellShelf spellShelf = playerInfo.SpellShelf;
            // Only the three numbered spell slots contribute.
            __AddSpellData(spellShelf.GetPlayerSpellBySlot(SpellSlotType.Slot1));
            __AddSpellData(spellShelf.GetPlayerSpellBySlot(SpellSlotType.Slot2));
            __AddSpellData(spellShelf.GetPlayerSpellBySlot(SpellSlotType.Slot3));
        }

        private void _AddPetsEchoStat(PlayerInfo playerInfo)
        {
            long CombatPower = playerInfo.Pets.GetCombatPowerPure();
            // Pet combat power picks a resonance template; when no template matches, no stat is
            // added.
            PlayerPetResonanceStatTemplate combatPowerEchoStat = PlayerPetResonanceHelper.GetPlayerPetResonanceStatTemplateByPlayer(CombatPower);
            if (combatPowerEchoStat == null)
                return;
            __AddPlayerPetCombatPowerEchoStat(combatPowerEchoStat);
        }

        private void _AddPetsConstellationStat(PlayerInfo playerInfo)
        {
            StatUpList statUpList = playerInfo.Pets.GetConstellationPlayerStats();
            List<TableTypeValue> stats = statUpList.tables;
            for (int i = 0; i < stats.Count; ++i)
            {
                __AddStat((EquipStatType)stats[i].type, stats[i].value);
            }
        }

        private void _AddGuildTechData(PlayerInfo playerInfo)
        {
            // Outside Winmain mode, this source and the three Lua-backed sources below add
            // nothing.
            if (!Game.IsWinmainMode()) return;
            if (playerInfo != null)
            {
                List<EquipStat> stats = LuaDelegate.GuildManager.GetAllStats();
                if (stats != null)
                {
                    foreach (var stat in stats)
                    {
                        __AddStat(stat.type, (float)stat.value);
                    }
                }
            }
        }

        private void _AddGodStoneData(PlayerInfo playerInfo)
        {
            if (!Game.IsWinmainMode()) return;
            if (playerInfo != null)
            {
                // God stone stats are looked up by the player's career.
                List<EquipStat> stats = LuaDelegate.GodStoneManager.GetAllStats(playerInfo.Career);
                if (stats != null)
                {
                    foreach (var stat in stats)
                    {
                        __AddStat(stat.type, (float)stat.value);
                    }
                }
            }
        }

        private void _AddArsenalData()
        {
            if (!Game.IsWinmainMode()) return;
            var luaM = LuaManager.Instance.GetLuaFunction("ElementController.GetShuijinObj");
            if (luaM == null)
            {
                Console.Warning.WriteLine("PlayerBaseData|_AddGodWeaponData: check quick lua script!");
                return;
            }

            // The string is passed as the Lua call's argument; the first return value is expected
            // to be a table.
            var ret = luaM.CallFunc("PlayerBaseData|_AddGodWeaponData: check return lua script!");
            var luaTable = ret.GetObject() as LuaInterface.LuaTable;
            if (luaTable == null)
            {
                Console.Warning.WriteLine("_AddGodStoneData: check return lua script!");
                return;
            }

            // Each failure along the Lua chain logs a warning and skips this source, leaving other
            // stats unaffected.
            var luaFunc = luaTable.GetFunction("GetAllStats");
            if (luaFunc == null)
            {
                Console.Warning.WriteLine("PlayerBaseData|luaFunc is nil");
                return;
            }

            var tablebasestat = luaFunc.CallFunc().GetObject() as LuaInterface.LuaTable;
            if (tablebasestat != null)
            {
                // Lua numbers arrive as double, so only entries with both key and value as double
                // are used. Example: key 3.0 and value 12.5 become __AddStat((EquipStatType)3,
                // 12.5f).
                System.Collections.IDictionaryEnumerator itValue = tablebasestat.GetEnumerator();
                itValue.Reset();
                while (itValue.MoveNext())
                {
                    object key = itValue.Key, value = itValue.Value;
                    if (key.GetType() == typeof(double) && value.GetType() == typeof(double))
                    {
                        int keyInt = (int)((double)key);
                        float valueFloat = (float)((double)value);

                        __AddStat((EquipStatType)keyInt, valueFloat);
                    }
                }
            }
        }

        private void _AddElementStat()
        {
            if (!Game.IsWinmainMode()) return;
            // Runs only once Lua is initialised. Each element value, the first return value read
            // as Int32, is added to the field that _AddLevelStat zeroed.
            if (LuaManager.Instance.IsInited())
            {
                var luaM = LuaManager.Instance.GetLuaFunction("ElementController.GetShuijinObj");
                var ret = luaM.CallFunc("PlayerBaseData|_AddElementStat: ");
                var luaTable = ret.GetObject() as LuaInterface.LuaTable;
                var luaFunc = luaTable.GetFunction("GetElementValue");
                ice_element += luaFunc.CallFunc(luaTable ,(int)ElementType.Ice).GetInt32(0);
                fire_element += luaFunc.CallFunc(luaTable,(int)ElementType.Fire).GetInt32(0);
                thunder_element += luaFunc.CallFunc(luaTable,(int)ElementType.Thunder).GetInt32(0);
            }
        }
    }
}
