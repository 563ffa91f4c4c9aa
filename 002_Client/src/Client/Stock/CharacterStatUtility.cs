/*
 * Adds passive skills that come from equipment to a PlayerSkillList passed by ref. For item sets,
 * each career-specific stat tier for the host player grants its skill once the equipped piece
 * count reaches that tier's piece count. For a single equip item, its fixed and random passive
 * skill IDs are added, plus the weapon passive skill of each socketed gem when the item's
 * equip_type is 2. Zero IDs are skipped at every step.
 */
using System;
using System.Collections.Generic;
using Client;
using Client.Character;
using Metadata;

namespace Client.Stock
{
    /// <summary>
    /// Count of one item set: the set template ID and the number of pieces equipped.
    /// heirloomItemset is carried here but not read in this file.
    /// </summary>
    public struct ItemsetCount
    {
        public int id;
        public int count;
        public bool heirloomItemset;
        
        public ItemsetCount(int id, int count, bool heirloomItemset)
        {
            this.id = id;
            this.count = count;
            this.heirloomItemset = heirloomItemset;
        }
    }

    public class CharacterStatUtility
    {
        public static void AddEquipItemsetSkill(ref PlayerSkillList skilllist, List<ItemsetCount> itemsets)
        {
            for (int i = 0; i < itemsets.Count; ++i)
            {
                ItemsetCount itemsetCount = itemsets[i];

                // Entries with ID 0 are skipped without a message.
                if (itemsetCount.id != 0)
                {
                    ItemSetTemplate itemsetTpl = MetadataManager.Instance.GetTemplate<ItemSetTemplate>(itemsetCount.id);
                    if (itemsetTpl != null)
                    {
                        // The career always comes from the host player's info, whichever list is
                        // being filled.
                        HostPlayerInfo info = PlayerInfoManager.Instance.GetHostPlayerInfo();
                        ItemSetTemplate.Stat[] stats = itemsetTpl.GetCareerStats((int)info.Career);
                        if (stats != null)
                        {
                            for (int j = 0; j < stats.Length; j++)
                            {
                                ItemSetTemplate.Stat stat = stats[j];
                                // Example: tiers at 2 and 4 pieces with a count of 3 add only the
                                // 2-piece skill. Each tier that is met adds its own skill, so 4
                                // pieces add both.
                                if (itemsetCount.count >= stat.piece && stat.skill != 0)
                                {
                                    skilllist.AddEquipmentPassiveSkill(stat.skill);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Logged when a non-zero set ID has no template, and that set adds no
                        // skills.
                        Console.Error.WriteLine("套装数量不为0，但是可以获取是套装:{0}", itemsetCount.id);
                    }
                }
            }
        }

        public static void AddEquipSkillList(ref PlayerSkillList skilllist, EquipItem equip)
        {
            if (equip == null)
                return;
            // Zero entries are skipped.
            int[] skillIds = equip.GetPassiveSkillIds();
            for (int idIndex = 0; idIndex < skillIds.Length; idIndex++)
            {
                if (skillIds[idIndex] != 0)
                {
                    skilllist.AddEquipmentPassiveSkill(skillIds[idIndex]);
                }
            }

            //随机装备增加技能
            int[] randSkillIds = equip.GetRandomSkillIds();
            for (int idIndex = 0; idIndex < randSkillIds.Length; idIndex++)
            {
                if (randSkillIds[idIndex] != 0)
                {
                    skilllist.AddEquipmentPassiveSkill(randSkillIds[idIndex]);
                }
            }

            //宝石的被动技能
            for (int i = 0; i < equip.GetHoleCount(); i++)
            {
                int gemId = equip.GetGemID(i);
                // An empty socket, with gem ID 0, skips the lookup; a template that is not a
                // PropsItemTemplate also becomes null.
                PropsItemTemplate gemItemTpl = gemId == 0 ? null : ItemBaseTemplate.GetTemplate(gemId) as PropsItemTemplate;
                if (gemItemTpl != null)
                {
                    // The item's equip_type is read again for each gem found.
                    int equipType = equip.GetTemplate().equip_type;
                    if (equipType == 2)//只有武器上的宝石才触发被动技能
                    {
                        // A gem whose weapon_passive_skill is 0 adds nothing.
                        if (gemItemTpl.weapon_passive_skill != 0)
                        {
                            skilllist.AddEquipmentPassiveSkill(gemItemTpl.weapon_passive_skill);
                        }
                    }
                }
            }
        }
    }
}
