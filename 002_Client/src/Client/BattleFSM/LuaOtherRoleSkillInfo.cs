/*
 * Rebuilds another player's skills and spells on a PlayerInfo from lists filled by Lua. Equip sets
 * the skill cores, the current combine index, every skill group and the slots of the group in use,
 * then clears and refills the spell shelf. Most stages run only when their lists are non-null with
 * matching lengths, so a malformed stage is skipped while the others still apply.
 */
using Client.Character;
using Metadata;
using System.Collections.Generic;

namespace Client.BattleFSM
{
    [Lua.WrappableAttribute]
    /// <summary>
    /// lua包装器：其他玩家的技能信息
    /// </summary>
	public class LuaOtherRoleSkillInfo
	{
		public List<int> skillIds; //未合成技能id
		public List<int> skillLevels; //未合成技能等级
		public int usedIndex; //使用的技能组索引
		public LuaClientSkillDeployTotalContainer skillDeployTotals; //技能组
		public List<int> skillDeployTotalIndexs; //技能组索引

		public List<int> selfSpellsId; //法术id
		public List<int> selfSpellsStar; //法术星级

		public LuaOtherRoleSkillInfo() {}
			
		public void Equip(PlayerInfo playerInfo)
		{
            if (this.skillIds != null && this.skillLevels != null && this.skillIds.Count == this.skillLevels.Count)
            {
                for (int i = 0; i < this.skillIds.Count; i++)
                {
                    playerInfo.SkillSynthesizer.SetSkillCore(this.skillIds[i], this.skillLevels[i]);
                }
            }
			// Set even when the skill groups below are skipped.
			playerInfo.SkillSynthesizer.CurrentSkillCombineID = this.usedIndex;

			//重新设置装备技能
			List<int> dictsIndex = this.skillDeployTotalIndexs;
			LuaClientSkillDeployTotalContainer lcst = this.skillDeployTotals; //lua传过来的技能组
			if (dictsIndex != null && lcst != null && dictsIndex.Count == lcst.Count && lcst.Count > 0)
			{
				for (int i = 0; i < lcst.Count; i++)
				{
					List<int> skill = new List<int>();

					LuaClientSkillDeployTotal luaTotal = lcst[i];
					if(luaTotal != null && luaTotal.skillDeployValues != null) 
					{
						int lts = luaTotal.skillDeployValues.Count;
						if(lts > 0)
						{
							// Flattens each deploy entry into an active, attachment pair: entries
							// (11,12) and (21,22) give [11,12,21,22]. A null group or null value
							// list gives an empty array.
							for (int j = 0; j < lts; j++)
							{
								LuaSkillDeployInfo lsdi = luaTotal.skillDeployValues[j];
								skill.Add(lsdi.activeSkillCoreId); //设置主动技能格子信息
								skill.Add(lsdi.attachmentSkillCoreId); //设置被动技能格子信息
							}
						}
					}

					playerInfo.SkillSynthesizer.SetSkillCoreCombine(dictsIndex[i], skill.ToArray(), luaTotal != null ? luaTotal.deployName : null);
				}

				// Finds the position of usedIndex within skillDeployTotalIndexs: with indexes
				// [3,5,7] and usedIndex 5 the position is 1. With no match it stays 0, and with
				// several matches the last one wins.
				int usedIndex = 0;
				for (int i = 0; i < dictsIndex.Count; i++)
				{
					if(dictsIndex[i] == this.usedIndex)
					{
						usedIndex = i; //查找使用的技能组
					}
				}

				LuaClientSkillDeployTotal usedTotal = lcst[usedIndex];
				if(usedTotal != null && usedTotal.skillDeployValues != null)
				{
					List<LuaSkillDeployInfo> skillValue = usedTotal.skillDeployValues;
					if(skillValue.Count > 0)
					{
						for (int i = 0; i < skillValue.Count; i++) 
						{
							LuaSkillDeployInfo lsdi = skillValue[i];
							// Entry i fills slot 2i with its active core and slot 2i+1 with its
							// attachment core, so entry 1 goes to slots 2 and 3.
							int index = 2 * i;
							SkillCoreSlotType active = (SkillCoreSlotType)index;
							SkillCoreSlotType attachment = (SkillCoreSlotType)index + 1;
							playerInfo.SkillSynthesizer.EquipSkillCore(lsdi.activeSkillCoreId, active, playerInfo.Level);
							playerInfo.SkillSynthesizer.EquipSkillCore(lsdi.attachmentSkillCoreId, attachment, playerInfo.Level);
						}
					}
				}
				playerInfo.SkillSynthesizer.RebuildSlots();
			}

			playerInfo.SpellShelf.Clear();
			List<int> ids = selfSpellsId;
			List<int> stars = selfSpellsStar;
			if ( ids != null && ids.Count == stars.Count)
			{
				for (int i = 0; i < ids.Count; i++) 
				{
					playerInfo.SpellShelf.SetSpell(ids[i], 0, stars[i], false);
				}
			}			
			// The first three spell ids go to Slot1 to Slot3 whenever ids is non-null, even if the
			// star count did not match and no spell was set.
			if(ids != null) 
			{
				if(ids.Count > 0) 
				{
					playerInfo.SpellShelf.EquipPlayerSpell(ids[0], SpellSlotType.Slot1);
				}
				if(ids.Count > 1) 
				{
					playerInfo.SpellShelf.EquipPlayerSpell(ids[1], SpellSlotType.Slot2);
				}
				if(ids.Count > 2) 
				{
					playerInfo.SpellShelf.EquipPlayerSpell(ids[2], SpellSlotType.Slot3);
				}
			}
			playerInfo.SpellShelf.RebuildPlayerSlots();
		}
		
	}
}
